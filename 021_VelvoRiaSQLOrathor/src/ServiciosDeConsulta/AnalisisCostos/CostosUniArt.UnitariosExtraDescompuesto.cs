/*
 * Collects the unit codes ("unitarios") charged to one work, chapter and breakdown within a date
 * range, and appends to a caller's table each code that the table does not already hold.
 * CargarUnitariosExtra first resolves the work's production budget and escapes the text filters.
 * It then chooses a set of SELECT DISTINCT queries by cost type (MAO, MAQ or MAT) and loads their
 * results into one local table. Each non-null code found is checked with IsPrevisto against the
 * caller's table, and only then is a row built from Tablas.Unitario lookups. Duplicate detection
 * reads the column named CodUnitario while new rows are filled by index 0 to 3, so the caller's
 * table needs CodUnitario at index 0 and at least four columns.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        #region Unitarios extra de partes y otros costos

        /// <summary>
        /// Appends extra unit rows to objDataTable for one work (sObraIN), chapter (sCapituloIN)
        /// and breakdown (sDescompIN), with dates from objDateTimeInicio to objDateTimeFin. sTipo
        /// picks the unit type and the source queries. Rows already in objDataTable are left as
        /// they are, and the table is only added to, never cleared.
        /// </summary>
        public static void CargarUnitariosExtra(ref DataTable objDataTable,
                                                  string sObraIN,
                                                  string sCapituloIN,
                                                  string sDescompIN,
                                                  string sTipo,
                                                  DateTime objDateTimeInicio,
                                                  DateTime objDateTimeFin,
                                                  BBDD objBBDD)
        {
            string sUnitario;
            // Local buffer that every query for the chosen type loads into, so that the loop at
            // the end sees codes from all sources together.
            DataTable objDataTableUnitariosExtra = new DataTable();
            // The budget is looked up while sObraIN is still unescaped, so the lookup gets the raw
            // work code. Its result is escaped afterwards like the other filters because it is
            // also placed between quotes in the SQL.
            string sPresu = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Each of these values is inserted between single quotes in the query text below, so
            // each goes through EscaparSQL before any query is built.
            sObraIN = EscaparSQL(sObraIN);
            sCapituloIN = EscaparSQL(sCapituloIN);
            sDescompIN = EscaparSQL(sDescompIN);
            sPresu = EscaparSQL(sPresu);

            // All five query strings start empty. The MAT branch never assigns sSQLMo1 and never
            // runs it.
            string sSQLMo1 = "";
            string sSQLMo2 = "";
            string sSQLMo3 = "";
            string sSQLMo4 = "";
            string sSQLMo5 = "";

            // sTipo is trimmed before comparing, so "MAO " still matches. A null sTipo throws
            // NullReferenceException here. A value other than MAO, MAQ or MAT builds no query,
            // leaves the local table empty and adds nothing.
            if (sTipo.Trim() == "MAO")
            {
                // Unitarios de partes
                sSQLMo1 = " SELECT DISTINCT PUniCod AS CodUnit" +
                          "  FROM ParTra " +
                          " WHERE PObra = '" + sObraIN + "'" +
                          "   AND PUniCod <> ' '" +
                          "   AND PUniCod IS NOT NULL" +
                          "   AND TRIM(Partra.PCenCos) = 'OB' " +
                          "   AND PCap = '" + sCapituloIN + "' " +
                          "   AND PDes = '" + sDescompIN + "' " +
                          "   AND PPres = '" + sPresu + "' " +
                          "   AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + "";
                // Unitarios de facturas
                sSQLMo2 = " SELECT DISTINCT FCGLCodUni AS CodUnit" +
                           " FROM CosFaol" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)" +
                           " WHERE FCGLObr = '" + sObraIN + "'" +
                               " AND TRIM(FCGLCosto) = 'OB'" +
                               " AND FCGLCap = '" + sCapituloIN + "' " +
                               " AND FCGLDes = '" + sDescompIN + "' " +
                               " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAO'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de gastos
                sSQLMo3 = " SELECT DISTINCT GILUcod AS CodUnit" +
                           " FROM CosGiol" +
                           " INNER JOIN ParUnit ON " +
                               " (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)" +
                           " WHERE GILObr = '" + sObraIN + "'" +
                               " AND TRIM(GILCosto) = 'OB'" +
                               " AND GILCap = '" + sCapituloIN + "' " +
                               " AND GILDes = '" + sDescompIN + "' " +
                               " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAO'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 insitu a.subir
                sSQLMo4 = " SELECT DISTINCT LIDUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)" +
                           " WHERE LIIDObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIDCost) = 'OB'" +
                               " AND LIIDCap = '" + sCapituloIN + "' " +
                               " AND LIIDDCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAO'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 con carácter negativo
                sSQLMo5 = " SELECT DISTINCT LIOUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)" +
                           " WHERE LIIOObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIOCost) = 'OB'" +
                               " AND LIIOCap = '" + sCapituloIN + "' " +
                               " AND LIIODCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAO'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";

                // Only the parts query filters on the budget column directly, and it excludes
                // codes that are a single blank or NULL. The other four join ParUnit on work and
                // code and require ParUniTip to equal the branch type and TPreCod to equal the
                // budget. A code from those sources counts only if ParUnit defines it for this
                // work with that type. BETWEEN keeps both end dates. DISTINCT works inside each
                // query only, so the same code can return from several sources.
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo1);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo2);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo3);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo4);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo5);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                // Unitarios de partes
                sSQLMo1 = " SELECT DISTINCT PIUniCod AS CodUnit" +
                          "  FROM PartesI1 " +
                          " WHERE PIObra = '" + sObraIN + "'" +
                          "   AND PIUniCod <> ' '" +
                          "   AND PIUniCod IS NOT NULL" +
                          "   AND TRIM(PICenCos) = 'OB' " +
                          "   AND PICap = '" + sCapituloIN + "' " +
                          "   AND PIDes = '" + sDescompIN + "' " +
                          "   AND PIPres = '" + sPresu + "' " +
                          "   AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + "";
                // Unitarios de facturas
                sSQLMo2 = " SELECT DISTINCT FCGLCodUni AS CodUnit" +
                           " FROM CosFaol" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)" +
                           " WHERE FCGLObr = '" + sObraIN + "'" +
                               " AND TRIM(FCGLCosto) = 'OB'" +
                               " AND FCGLCap = '" + sCapituloIN + "' " +
                               " AND FCGLDes = '" + sDescompIN + "' " +
                               " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAQ'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de gastos
                sSQLMo3 = " SELECT DISTINCT GILUcod AS CodUnit" +
                           " FROM CosGiol" +
                           " INNER JOIN ParUnit ON " +
                               " (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)" +
                           " WHERE GILObr = '" + sObraIN + "'" +
                               " AND TRIM(GILCosto) = 'OB'" +
                               " AND GILCap = '" + sCapituloIN + "' " +
                               " AND GILDes = '" + sDescompIN + "' " +
                               " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAQ'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 insitu a.subir
                sSQLMo4 = " SELECT DISTINCT LIDUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)" +
                           " WHERE LIIDObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIDCost) = 'OB'" +
                               " AND LIIDCap = '" + sCapituloIN + "' " +
                               " AND LIIDDCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAQ'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 con carácter negativo
                sSQLMo5 = " SELECT DISTINCT LIOUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)" +
                           " WHERE LIIOObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIOCost) = 'OB'" +
                               " AND LIIOCap = '" + sCapituloIN + "' " +
                               " AND LIIODCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAQ'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";

                // Same five sources as MAO, except that the parts query reads PartesI1 and its
                // PI-prefixed columns instead of ParTra, and the ParUnit joins require type 'MAQ'.
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo1);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo2);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo3);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo4);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo5);
            }
            else if (sTipo.Trim() == "MAT")
            {
                // Unitarios de facturas
                sSQLMo2 = " SELECT DISTINCT FCGLCodUni AS CodUnit" +
                           " FROM CosFaol" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)" +
                           " WHERE FCGLObr = '" + sObraIN + "'" +
                               " AND TRIM(FCGLCosto) = 'OB'" +
                               " AND FCGLCap = '" + sCapituloIN + "' " +
                               " AND FCGLDes = '" + sDescompIN + "' " +
                               " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAT'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de gastos
                sSQLMo3 = " SELECT DISTINCT GILUcod AS CodUnit" +
                           " FROM CosGiol" +
                           " INNER JOIN ParUnit ON " +
                               " (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)" +
                           " WHERE GILObr = '" + sObraIN + "'" +
                               " AND TRIM(GILCosto) = 'OB'" +
                               " AND GILCap = '" + sCapituloIN + "' " +
                               " AND GILDes = '" + sDescompIN + "' " +
                               " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAT'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 insitu a.subir
                sSQLMo4 = " SELECT DISTINCT LIDUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)" +
                           " WHERE LIIDObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIDCost) = 'OB'" +
                               " AND LIIDCap = '" + sCapituloIN + "' " +
                               " AND LIIDDCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAT'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";
                // Unitarios de Intart1 con carácter negativo
                sSQLMo5 = " SELECT DISTINCT LIOUCod AS CodUnit" +
                           " FROM IntArt1" +
                           " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)" +
                           " WHERE LIIOObr = '" + sObraIN + "'" +
                               " AND TRIM(LIIOCost) = 'OB'" +
                               " AND LIIOCap = '" + sCapituloIN + "' " +
                               " AND LIIODCod = '" + sDescompIN + "' " +
                               " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                               " AND ParUnit.ParUniTip = 'MAT'" +
                               " AND ParUnit.TPreCod = '" + sPresu + "'";

                // Materials have no parts query, so only four sources load here, all with ParUnit
                // type 'MAT'.
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo2);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo3);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo4);
                objBBDD.CargarDataTable(objDataTableUnitariosExtra, sSQLMo5);
            }

            // Rows are walked in load order: for MAQ, parts codes come first, then invoices,
            // expenses and the two IntArt1 sides. MAT has no parts and starts with invoices, while
            // MAO starts with its ParTra query. When a code repeats, the first source in this
            // order decides where its row is placed.
            foreach (DataRow objDataRow in objDataTableUnitariosExtra.Rows)
            {
                // Rows whose first column is DBNull are skipped, so a NULL code coming from a join
                // never becomes a row.
                if (objDataRow[0] != DBNull.Value && objDataRow[0] != null)
                {
                    // The code is kept untrimmed. It is stored as read in the new row, and
                    // IsPrevisto trims both sides when it compares.
                    sUnitario = Convert.ToString(objDataRow[0]);

                    // Each new row is added to objDataTable before the next iteration, so a code
                    // that came back from several sources is found here on its second appearance.
                    // For example, "U01" from invoices and again from expenses gives a single row.
                    if (!IsPrevisto(objDataTable, sUnitario))
                    {
                        // The row takes the caller's table schema, which is why columns are set by
                        // index below.
                        DataRow objRow = objDataTable.NewRow();

                        // Known codes cost three separate lookups: existence, description and
                        // price.
                        if (VelvoRia.SQLOrathor.Tablas.Unitario.Existe(sUnitario, objBBDD))
                        {
                            objRow[0] = sUnitario;
                            objRow[1] = VelvoRia.SQLOrathor.Tablas.Unitario.Descripcion(sUnitario, objBBDD);
                            // Column 2 is set to 0 in both branches, for known and unknown codes
                            // alike.
                            objRow[2] = 0;
                            objRow[3] = VelvoRia.SQLOrathor.Tablas.Unitario.Precio(sUnitario, objBBDD);
                        }
                        else
                        {
                            // Codes missing from the unit master are still added, with a fixed
                            // error description and zero price, so they show up in the result
                            // instead of being silently dropped.
                            objRow[0] = objDataRow[0];
                            objRow[1] = "Unitario Erroneo. No existe en BD.";
                            objRow[2] = 0;
                            objRow[3] = 0;
                        }

                        // Adding the row right away is what lets the IsPrevisto check above catch
                        // later duplicates, including ones from other sources.
                        objDataTable.Rows.Add(objRow);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether objDataTable already has a row whose CodUnitario, trimmed, equals
        /// sUnitario, trimmed. It scans linearly and stops at the first match. An empty table
        /// returns false. Rows with DBNull in CodUnitario never match. A table without a
        /// CodUnitario column makes the indexer throw as soon as there is a row to read.
        /// </summary>
        private static bool IsPrevisto(DataTable objDataTable, string sUnitario)
        {
            bool bPrevisto = false;

            foreach (DataRow objRow in objDataTable.Rows)
            {
                // Both sides are trimmed, so a stored "U01 " matches an incoming "U01". The
                // comparison is case-sensitive, so "u01" does not match "U01".
                if (objRow["CodUnitario"] != DBNull.Value && Convert.ToString(objRow["CodUnitario"]).Trim() == sUnitario.Trim())
                {
                    bPrevisto = true;
                    // Breaking at the first hit is enough, since one match already decides the
                    // result.
                    break;
                }
            }

            return bPrevisto;
        }

        #endregion
    }
}
