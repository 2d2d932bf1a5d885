/*
 * Builds a table of unit cost items for one work, chapter and decomposition, giving each unit's
 * quantity change between two measurement dates, then adds units that appear in cost records
 * without being planned. dtUnitPrevistos runs two subqueries. One reaches units directly through
 * ParDesc3. The other reaches them through auxiliaries in ParDesc2 and ParAuxi3. Each sums
 * end-date measurements minus start-date measurements per unit code, and the two are merged by
 * code: two loads into one table on Access, one FULL OUTER JOIN otherwise. The
 * CargarUnitariosExtra overloads query the type's cost records and append each code not yet in the
 * table with quantity 0. String arguments spliced into SQL pass through EscaparSql, apart from the
 * MAT type fragment.
 */
using System;
using System.Data;


namespace BrineVan
{
    public partial class CostosUniArt
    {

        /// <summary>
        /// Returns a table with columns CodUnitario, DesUnitario, NumUnitario and PrecioUnitario,
        /// one row per unit code, where NumUnitario is the quantity measured at objDateTimeFin
        /// minus that at objDateTimeInicio, converted into units. For example, a decomposition
        /// measured at 10 on the end date and 6 on the start date, with 2 units per measured item,
        /// gives 10*2 - 6*2 = 8. The WHERE clauses admit only measurements dated on one of those
        /// two dates.
        /// </summary>
        public static DataTable dtUnitPrevistos(string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            // Every load goes into this one table. Its column order (code, description, quantity,
            // price) is what the extra-unit methods rely on when they fill new rows by index 0 to
            // 3.
            DataTable dtUnitPrevistosDefault = new DataTable();
            string sSQL;

            // Every subquery filters MedProdu.TPreCod by this code and joins the other tables on
            // the same TPreCod, so rows from other budgets of the work never mix in.
            string sCodPresuProd = Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN);

            
            // The plain type is kept because sTipo may be rewritten into a SQL fragment below, and
            // the extra-unit step needs the bare code to choose its queries.
            string sTipoOriginal = sTipo;
            // For MAT the value closes its own quotes. Spliced into "(ParUnit.ParUniTip = '" +
            // sTipo + "')" it reads (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE'). The
            // surrounding parentheses keep the OR from loosening the other AND conditions. It is
            // not passed through EscaparSql, which would double those quotes.
            if (sTipo == "MAT")
            {
                //Si es MAT Revisamos tb los GGE
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
            }
            else
            {
                // Any other type is spliced as a plain literal, so its quotes are doubled first.
                sTipo = EscaparSql(sTipo);
            }
            // This branch avoids FULL OUTER JOIN, NVL and DECODE. It uses IIF/IsNull instead and
            // builds the outer join from two queries loaded one after the other.
            if (Zalvovex.BaseDatos.BBDD.IsAccess())
            {
                // Tabla1 holds units reached directly through ParDesc3, with quantity MedMeter *
                // ParDUniUni. Tabla2 holds units reached through auxiliaries, with quantity
                // MedMeter * ParDAuxUni * ParAuxUniU. In both, a row dated objDateTimeFin counts
                // positive and any other admitted row counts negative. The end-date test comes
                // first, so if both dates are equal every row counts positive. This LEFT JOIN
                // yields every Tabla1 code, adding Tabla2's quantity when the code also has
                // auxiliary usage. Description and price come from Tabla1.
                sSQL = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +


                "FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                    " FROM (" +
                    " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                        " IIF(MedProdu.MedFecha =" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                        " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                        " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                        " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                        " ) " +
                    " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario ) Tabla1" +
                    " LEFT JOIN " +

                    " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                    " FROM (" +
                    " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                        " IIF(MedProdu.MedFecha =" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                        " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                        " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                        " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                        " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                        " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                        " ) " +
                    " GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla2" +
                " ON Tabla1.CodUnitario = Tabla2.CodUnitario";
                // First half of the merge: codes found directly, with their auxiliary quantity
                // added where the code appears in both subqueries.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtUnitPrevistosDefault, sSQL);

                


                // Second half: the same subqueries under a RIGHT JOIN, kept only where Tabla1 has
                // no match, so only codes reached solely through auxiliaries come back. Together
                // with the first query this gives the rows of the FULL OUTER JOIN in the other
                // branch, without listing a code twice.
                sSQL = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +


                "FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                    " FROM (" +
                    " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                        " IIF(MedProdu.MedFecha =" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                        " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                        " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                        " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                        " ) " +
                    " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario ) Tabla1" +
                    " RIGHT JOIN " +

                    " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                    " FROM (" +
                    " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                        " IIF(MedProdu.MedFecha =" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                        " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                        " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                        " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                        " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                        " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                        " ) " +
                    " GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla2" +
                " ON Tabla1.CodUnitario = Tabla2.CodUnitario" +
                " WHERE Tabla1.CodUnitario IS NULL";

                // Loads into the same table as the first query. Both result sets share column
                // names and order, so their rows fit the same columns.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtUnitPrevistosDefault, sSQL);
            }
            else
            {
                // Merges both subqueries in one FULL OUTER JOIN. NVL takes Tabla1's value when
                // present and treats a missing quantity as 0, so a code only in Tabla2 gets 0 plus
                // its auxiliary quantity. DECODE tests the end date before the start date, so
                // equal dates count positive, as the IIF in the Access branch does. DECODE has no
                // default branch here. The WHERE clause limits rows to the two dates its cases
                // name.
                sSQL = "SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, (NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario " +

                "FROM " +
                " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                " FROM (" +
                " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                    " DECODE(MedProdu.MedFecha, " + Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), " + Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                    " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                    " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                    " ) " +
                " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 " +
                " FULL OUTER JOIN " +

                " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                " FROM (" +
                " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                    " DECODE(MedProdu.MedFecha, " + Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni  * ParAuxi3.ParAuxUniU), " + Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                    " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                    " WHERE MedProdu.ObrCod = '" + EscaparSql(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparSql(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparSql(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparSql(sCodPresuProd) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + ")" +
                    " ) " +
                " GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 " +
                " ON Tabla1.CodUnitario = Tabla2.CodUnitario";

                // A single load covers codes from either side, so no second pass is needed in this
                // branch.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtUnitPrevistosDefault, sSQL);
            }
            // Passes sTipoOriginal, so the extra-unit step sees the bare type code rather than the
            // SQL fragment built for MAT. The table goes by ref after all planned units are
            // loaded.
            CargarUnitariosExtra(ref dtUnitPrevistosDefault, sObraIN, sCapituloIN, sDescompIN, sTipoOriginal, objDateTimeInicio, objDateTimeFin);
            dtUnitPrevistosDefault.TableName = "Costos";
            return dtUnitPrevistosDefault;
        }

        //Metemos los unitarios que hay en policoservicio pero no tumbaron nuestro SQL porque no estaban previstos
        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            // This overload covers the whole work. It collects distinct unit codes from the type's
            // cost records between the two dates, with BETWEEN including both ends. Only records
            // whose trimmed cost centre is 'OB', whose code is neither null nor ' ', and whose
            // chapter does not begin with '#' count. It appends to objDataTable each code not
            // already there.
            string sSQL;
            DataTable dtSQL = new DataTable();
            // A null sTipo throws here through Trim. A type other than MAO, MAQ, MAT or GGE runs
            // no query, leaves dtSQL empty and adds nothing.
            if (sTipo.Trim() == "MAO")
            {
                // PCap NOT LIKE '#%' drops chapters whose code begins with '#'; no single chapter
                // is required, unlike the chapter overload.
                sSQL = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + EscaparSql(sObraIN) + "' AND PUniCod <> ' ' AND PUniCod IS NOT NULL AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQL);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                // Same rules as the ParTra query, applied to PartesI1 through its PI-prefixed
                // columns.
                sSQL = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + EscaparSql(sObraIN) + "' AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL AND TRIM(PICenCos) = 'OB' AND PICap NOT LIKE '#%' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQL);
            }
            else if (sTipo.Trim() == "MAT" || sTipo.Trim() == "GGE")
            {
                // Materials and overheads draw codes from four sources into one table: material
                // cost lines, other expenses, and both the destination and origin sides of IntArt1
                // movements. Each query selects a single column named FCGLCodUni, so objRow[0]
                // reads the code whichever query produced the row.
                string sSQLMat, sSQLOtrosGastos, sSQLMatAux, sSQLMatMovil;
                sSQLMat = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + EscaparSql(sObraIN) + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND TRIM(FCGLCosto) = 'OB' AND FCGLCap NOT LIKE '#%' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLOtrosGastos = " SELECT DISTINCT GILUcod AS FCGLCodUni FROM CosGiol WHERE GILObr = '" + EscaparSql(sObraIN) + "' AND GILUcod <> ' ' AND GILUcod IS NOT NULL AND TRIM(GILCosto) = 'OB' AND GILCap NOT LIKE '#%' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLMatAux = " SELECT DISTINCT LIDUCod AS FCGLCodUni FROM IntArt1 WHERE LIIDObr = '" + EscaparSql(sObraIN) + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND TRIM(LIIDCost) = 'OB' AND LIIDCap NOT LIKE '#%' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLMatMovil = " SELECT DISTINCT LIOUCod AS FCGLCodUni FROM IntArt1 WHERE LIIOObr = '" + EscaparSql(sObraIN) + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND TRIM(LIIOCost) = 'OB' AND LIIOCap NOT LIKE '#%' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);


                // The four results share dtSQL, and DISTINCT only removes repeats within one
                // query, so the same code may come from more than one source.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMat);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLOtrosGastos);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMatAux);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMatMovil);
            }

            // Null and DBNull codes are skipped. IsPrevisto checks each remaining code against
            // objDataTable as it grows. A code returned by several of the four MAT/GGE queries
            // therefore meets a table that already holds its first row, and is added only once.
            foreach (DataRow objRow in dtSQL.Rows)
                if (objRow[0] != DBNull.Value && objRow[0] != null)
                {
                    string sUnidad = Convert.ToString(objRow[0]);
                    if (IsPrevisto(objDataTable, sUnidad) == false) //No tenemos el unitario
                    {
                        // NewRow gives a row with objDataTable's columns. Indexes 0 to 3 are code,
                        // description, quantity and price, in the order dtUnitPrevistos selects
                        // them.
                        DataRow drDefault = objDataTable.NewRow();
                        // A known code takes its description and price from the unit records, with
                        // quantity 0 because nothing was planned for it.
                        if (Zalvovex.FuncionesOrathor.Tablas.Unitario.Existe(sUnidad))
                        {

                            drDefault[0] = sUnidad;
                            drDefault[1] = Zalvovex.FuncionesOrathor.Tablas.Unitario.Descripcion(sUnidad);
                            drDefault[2] = 0;
                            drDefault[3] = Zalvovex.FuncionesOrathor.Tablas.Unitario.Precio(sUnidad);
                        }
                        else
                        {
                            // An unknown code is still listed, with the value as returned, a
                            // marker description and zero quantity and price, so it shows up
                            // instead of being dropped.
                            drDefault[0] = objRow[0];
                            drDefault[1] = "Unitario Erroneo. No existe en BD.";
                            drDefault[2] = 0;
                            drDefault[3] = 0;

                        }
                        // The row is added before the next iteration, which lets IsPrevisto find
                        // this code when a later row repeats it.
                        objDataTable.Rows.Add(drDefault);
                    }
                }
        }

        // Lanzamos la query de partes manuales y corregimos la lista
        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {

            // This overload limits every query to records whose chapter equals sCapituloIN,
            // instead of excluding chapters that begin with '#'. The cost queries have no
            // decomposition filter, so any code recorded in the chapter within the dates
            // qualifies.
            string sSQL;
            DataTable dtSQL = new DataTable();
            if (sTipo.Trim() == "MAO")
            {
                // The chapter is escaped like the work code. A chapter beginning with '#' is
                // matched if passed, since the '#' exclusion is absent here.
                sSQL = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + EscaparSql(sObraIN) + "' AND PUniCod <> ' ' AND PUniCod IS NOT NULL AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparSql(sCapituloIN) + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQL);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                sSQL = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + EscaparSql(sObraIN) + "' AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL AND TRIM(PICenCos) = 'OB' AND PICap = '" + EscaparSql(sCapituloIN) + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQL);
            }
            else if (sTipo.Trim() == "MAT" || sTipo.Trim() == "GGE")
            {
                // These are the same four sources as in the work-wide overload. Each is aliased to
                // FCGLCodUni, so objRow[0] reads the code whichever query produced the row.
                string sSQLMat, sSQLOtrosGastos, sSQLMatAux, sSQLMatMovil;
                sSQLMat = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + EscaparSql(sObraIN) + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND TRIM(FCGLCosto) = 'OB' AND FCGLCap = '" + EscaparSql(sCapituloIN) + "' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLOtrosGastos = " SELECT DISTINCT GILUcod AS FCGLCodUni FROM CosGiol WHERE GILObr = '" + EscaparSql(sObraIN) + "' AND GILUcod <> ' ' AND GILUcod IS NOT NULL AND TRIM(GILCosto) = 'OB' AND GILCap = '" + EscaparSql(sCapituloIN) + "' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLMatAux = " SELECT DISTINCT LIDUCod AS FCGLCodUni FROM IntArt1 WHERE LIIDObr = '" + EscaparSql(sObraIN) + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND TRIM(LIIDCost) = 'OB' AND LIIDCap = '" + EscaparSql(sCapituloIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                sSQLMatMovil = " SELECT DISTINCT LIOUCod AS FCGLCodUni FROM IntArt1 WHERE LIIOObr = '" + EscaparSql(sObraIN) + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND TRIM(LIIOCost) = 'OB' AND LIIOCap = '" + EscaparSql(sCapituloIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);


                // The four results again share dtSQL. Repeats across them are handled by the
                // IsPrevisto check in the loop below.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMat);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLOtrosGastos);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMatAux);
                Zalvovex.BaseDatos.BBDD.CargarDataTable(dtSQL, sSQLMatMovil);

            }

            // Rows are built by the same rules as in the work-wide overload. Known codes get their
            // description and price with quantity 0; unknown ones get the marker text and zeros.
            foreach (DataRow objRow in dtSQL.Rows)
                if (objRow[0] != DBNull.Value && objRow[0] != null)
                {
                    string sUnidad = Convert.ToString(objRow[0]);
                    if (IsPrevisto(objDataTable, sUnidad) == false) //No tenemos el unitario
                    {
                        DataRow drDefault = objDataTable.NewRow();
                        if (Zalvovex.FuncionesOrathor.Tablas.Unitario.Existe(sUnidad))
                        {

                            drDefault[0] = sUnidad;
                            drDefault[1] = Zalvovex.FuncionesOrathor.Tablas.Unitario.Descripcion(sUnidad);
                            drDefault[2] = 0;
                            drDefault[3] = Zalvovex.FuncionesOrathor.Tablas.Unitario.Precio(sUnidad);
                        }
                        else
                        {
                            drDefault[0] = objRow[0];
                            drDefault[1] = "Unitario Erroneo. No existe en BD.";
                            drDefault[2] = 0;
                            drDefault[3] = 0;

                        }
                        objDataTable.Rows.Add(drDefault);
                    }
                }
        }

        // Duplica las comillas simples para poder incluir el valor en un literal SQL
        private static string EscaparSql(string sValor)
        {
            // Doubling each quote keeps the value inside its SQL literal: A'B becomes A''B, which
            // the database reads back as A'B. A null input returns null, and concatenating null
            // into the query text adds nothing, so the literal ends up as ''.
            return sValor == null ? null : sValor.Replace("'", "''");
        }


    }
}
