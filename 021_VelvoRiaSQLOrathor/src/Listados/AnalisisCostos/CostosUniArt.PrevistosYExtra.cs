/*
 * Builds a per-unit cost table for one decomposition of a works chapter. dtUnitPrevistos reads the
 * budget code from ObraPres and runs SQL that nets measured quantities between two dates, for unit
 * codes reached directly and through auxiliaries. It loads the result into a DataTable and then
 * passes that table by ref to a CargarUnitariosExtra call. That call appends unit codes found in
 * movement tables for the period but missing from the table, with zero quantity. Every text value
 * placed in the SQL goes through EscaparComillas first, except the literal spliced in for the MAT
 * type.
 */
using System;
using System.Data;

using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    /// <summary>
    /// Metodo para sacar los datos de Unitarios se devuelven en una datatable.
    /// </summary>
    public partial class CostosUniArt
    {
        /// <summary>
        /// The result has four columns in this order: unit code, description, net quantity and unit
        /// price. The CargarUnitariosExtra methods below write rows by column position, so that
        /// order must be kept. Only measurement rows dated exactly objDateTimeInicio or
        /// objDateTimeFin take part, and rows in between are ignored.
        /// </summary>
        public static DataTable dtUnitPrevistos(string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {

            string strSql;
            DataTable dtMat = new DataTable();

            // The returned value is used as TPreCod in every subquery, so only measurements and
            // breakdowns of that budget are read.
            string strUltimoPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);
            // The unmodified type is kept here because sTipo is rewritten below into a SQL
            // fragment. The extra-unit loader needs the plain code, such as "MAT", to choose its
            // source tables.
            string sTipoInicial = sTipo;

            // The MAT value is closed and reopened inside the quoted literal, so the filter
            // "(ParUnit.ParUniTip = '" + sTipo + "')" becomes (ParUnit.ParUniTip = 'MAT' OR
            // ParUnit.ParUniTip = 'GGE'). Materials therefore also include GGE units. Any other
            // type is escaped and compared as a single value.
            if (sTipo == "MAT")
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
            else
                sTipo = EscaparComillas(sTipo);


            // The Access branch builds the full outer join from two queries. The LEFT JOIN runs
            // here, and a RIGHT JOIN keeping only rows where Tabla1 has no match runs after it.
            // The other branch uses a single FULL OUTER JOIN with NVL and DECODE.
            if (objBBDD.IsAccess())
            {

                // Tabla1 sums quantities for units attached directly to the decomposition through
                // ParDesc3. Tabla2 sums units reached through auxiliaries, ParDesc2 then ParAuxi3,
                // multiplying both yields. Each row counts positive on the end date and negative
                // otherwise. For example, a measurement of 120 at the end and 80 at the start,
                // with yield 2, gives 240 - 160 = 80. In the outer select, a code present on both
                // sides with 10 and 5 gives NumUnitario 15. The price comes from Tabla1 unless it
                // is null.
                strSql = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +
                         " FROM " +
                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " IIF(MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario ) " +
                         " Tabla1 LEFT JOIN " +

                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " IIF(MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                         " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                         " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla2 ON Tabla1.CodUnitario = Tabla2.CodUnitario";

                // This first load holds every code that Tabla1 has, merged with the matching
                // Tabla2 values. Codes found only in Tabla2 are left for the second query.
                objBBDD.CargarDataTable(dtMat, strSql);

                // The same two subqueries are joined the other way, and WHERE Tabla1.CodUnitario
                // IS NULL keeps only codes that appear solely through auxiliaries. Those rows are
                // loaded into the same dtMat at the end of the method. Without this filter, codes
                // present on both sides would be loaded a second time.
                strSql = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +
                         " FROM " +
                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " IIF(MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario ) " +
                         " Tabla1 RIGHT JOIN " +

                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " IIF(MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                         " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                         " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla2 ON Tabla1.CodUnitario = Tabla2.CodUnitario WHERE Tabla1.CodUnitario IS NULL";
            }
            else
            {

                // DECODE returns the positive product for the end date and the negated product for
                // the start date. If both dates are equal, the first match wins and every row
                // counts positive, as in the Access IIF. The WHERE clause limits rows to those two
                // dates, so DECODE never falls through to NULL. NVL fills each column from
                // whichever side of the FULL OUTER JOIN has the code.
                strSql = "SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, (NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario " +
                         " FROM " +
                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) " +
                         " Tabla1 FULL OUTER JOIN " +

                         " (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
                         " FROM (" +
                         " SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
                         " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni  * ParAuxi3.ParAuxUniU)," + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario " +
                         " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                         " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                         " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                         " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                         " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                         " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + EscaparComillas(strUltimoPresupuesto) + "' AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")) " +
                         " GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 " +
                         " ON Tabla1.CodUnitario = Tabla2.CodUnitario";
            }


            // In the Access branch this runs the RIGHT JOIN query into the table already filled at
            // the LEFT JOIN step. In the other branch it runs the single full join.
            objBBDD.CargarDataTable(dtMat, strSql);
            // This must run after the budgeted rows are in dtMat, because a movement code is only
            // added when IsPrevisto does not find it in the table. It receives sTipoInicial rather
            // than the rewritten SQL fragment.
            CargarUnitariosExtra(ref dtMat, sObraIN, sCapituloIN, sDescompIN, sTipoInicial, objDateTimeInicio, objDateTimeFin, objBBDD);


            // Both database branches, and the extra rows, end in this one table returned under the
            // name "Costos".
            dtMat.TableName = "Costos";
            return dtMat;
        }


        //Estos unitarios son los que hay en los movimientos que no estan previstos y si estan en BD no hay que coger el precio de la consulta el unitario no existe para nada.

        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // This overload collects movement unit codes for the whole works, not one chapter. It
            // skips any chapter whose code starts with '#', and otherwise follows the same steps
            // as the chapter overload below.
            string strUnitario;
            DataTable dtUnitario = new DataTable();

            // Each query returns distinct non-null unit codes whose trimmed cost-centre column
            // equals 'OB' and whose date lies between the two dates, both ends included. Codes
            // made of a single space are excluded. The aliases give the MAT sources the same
            // column name, although the loop reads column 0 by position.
            string Partes = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + EscaparComillas(sObraIN) + "' AND PUniCod <> ' ' AND PUniCod IS NOT NULL AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string PartesI1 = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + EscaparComillas(sObraIN) + "' AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL AND TRIM(PICenCos) = 'OB' AND PICap NOT LIKE '#%' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string CosFaol = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + EscaparComillas(sObraIN) + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND TRIM(FCGLCosto) = 'OB' AND FCGLCap NOT LIKE '#%' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string CosGiol = " SELECT DISTINCT GILUcod AS FCGLCodUni FROM CosGiol WHERE GILObr = '" + EscaparComillas(sObraIN) + "' AND GILUcod <> ' ' AND GILUcod IS NOT NULL AND TRIM(GILCosto) = 'OB' AND GILCap NOT LIKE '#%' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string IntArt1_1 = " SELECT DISTINCT LIDUCod AS FCGLCodUni FROM IntArt1 WHERE LIIDObr = '" + EscaparComillas(sObraIN) + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND TRIM(LIIDCost) = 'OB' AND LIIDCap NOT LIKE '#%' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // IntArt1 is read twice, once on the LIID columns and once on the LIIO columns. Each
            // pair carries its own works, cost-centre, chapter and unit fields, while both share
            // the date LIIntFec.
            string IntArt1_2 = " SELECT DISTINCT LIOUCod AS FCGLCodUni FROM IntArt1 WHERE LIIOObr = '" + EscaparComillas(sObraIN) + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND TRIM(LIIOCost) = 'OB' AND LIIOCap NOT LIKE '#%' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);

            //Sacar los posibles unitarios que falten grabar por algun error con los parametros
            if (sTipo.Trim() == "MAO")
            {
                // Only the source that matches the type is read. For a type other than MAO, MAQ,
                // MAT or GGE, dtUnitario stays empty and nothing is appended.
                objBBDD.CargarDataTable(dtUnitario, Partes);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                // Machinery units come only from PartesI1.
                objBBDD.CargarDataTable(dtUnitario, PartesI1);
            }
            else if (sTipo.Trim() == "MAT" || sTipo.Trim() == "GGE")
            {
                // The four result sets are loaded into the same dtUnitario. Each query is DISTINCT
                // only within itself, so one code can appear more than once across them.
                objBBDD.CargarDataTable(dtUnitario, CosFaol);
                objBBDD.CargarDataTable(dtUnitario, CosGiol);
                objBBDD.CargarDataTable(dtUnitario, IntArt1_1);
                objBBDD.CargarDataTable(dtUnitario, IntArt1_2);
            }

            // A code repeated across sources is checked against objDataTable, which already holds
            // any row added earlier in this loop. IsPrevisto therefore sees those added rows too.
            foreach (DataRow dr in dtUnitario.Rows)
                if (dr[0] != DBNull.Value && dr[0] != null)
                {
                    // Null and DBNull values are filtered out just above, so the converted string
                    // is not taken from an empty cell.
                    strUnitario = System.Convert.ToString(dr[0]);
                    // Codes already in the table keep the quantity and price from the budget
                    // query. Only unbudgeted codes get a new row.
                    if (!IsPrevisto(objDataTable, strUnitario))
                    {
                        // Columns are set by index 0 to 3 and must match the code, description,
                        // quantity and price order of the table built by dtUnitPrevistos.
                        DataRow drCarga = objDataTable.NewRow();
                        // A known code takes its description and price from the Unitario lookups.
                        // The quantity is set to 0 because these units had no budgeted
                        // measurement.
                        if (Unitario.Existe(strUnitario, objBBDD))
                        {
                            drCarga[0] = strUnitario;
                            drCarga[1] = Unitario.Descripcion(strUnitario, objBBDD);
                            drCarga[2] = 0;
                            drCarga[3] = Unitario.Precio(strUnitario, objBBDD);
                        }
                        else
                        {
                            // An unknown code is still listed with its raw value, a fixed error
                            // description and zero price. This way it shows up in the report
                            // instead of being dropped.
                            drCarga[0] = dr[0];
                            drCarga[1] = "Unitario Erroneo. No existe en BD.";
                            drCarga[2] = 0;
                            drCarga[3] = 0;
                        }
                        // The row is added to the caller's table in place, so later codes in the
                        // loop are compared against it.
                        objDataTable.Rows.Add(drCarga);
                    }
                }

        }

        /// <summary>
        /// This overload restricts every movement query to chapters exactly equal to sCapituloIN,
        /// instead of excluding '#' chapters. Type selection, the IsPrevisto check and the row
        /// filling match the overload above.
        /// </summary>
        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            string strUnitario;
            DataTable dtUnitario = new DataTable();

            // The chapter code is escaped and compared for equality. An empty chapter only matches
            // rows whose chapter column holds that same value.
            string Partes = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + EscaparComillas(sObraIN) + "' AND PUniCod <> ' ' AND PUniCod IS NOT NULL AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparComillas(sCapituloIN) + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string PartesI1 = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + EscaparComillas(sObraIN) + "' AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL AND TRIM(PICenCos) = 'OB' AND PICap = '" + EscaparComillas(sCapituloIN) + "' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string CosFaol = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + EscaparComillas(sObraIN) + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND TRIM(FCGLCosto) = 'OB' AND FCGLCap = '" + EscaparComillas(sCapituloIN) + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string CosGiol = " SELECT DISTINCT GILUcod AS FCGLCodUni FROM CosGiol WHERE GILObr = '" + EscaparComillas(sObraIN) + "' AND GILUcod <> ' ' AND GILUcod IS NOT NULL AND TRIM(GILCosto) = 'OB' AND GILCap = '" + EscaparComillas(sCapituloIN) + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string IntArt1_1 = " SELECT DISTINCT LIDUCod AS FCGLCodUni FROM IntArt1 WHERE LIIDObr = '" + EscaparComillas(sObraIN) + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND TRIM(LIIDCost) = 'OB' AND LIIDCap = '" + EscaparComillas(sCapituloIN) + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            string IntArt1_2 = " SELECT DISTINCT LIOUCod AS FCGLCodUni FROM IntArt1 WHERE LIIOObr = '" + EscaparComillas(sObraIN) + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND TRIM(LIIOCost) = 'OB' AND LIIOCap = '" + EscaparComillas(sCapituloIN) + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);

            //Sacar los posibles unitarios que falten grabar por algun error con los parametros
            if (sTipo.Trim() == "MAO")
            {
                // As in the other overload, MAO reads ParTra, MAQ reads PartesI1, and MAT or GGE
                // read the four cost and internal-transfer sources.
                objBBDD.CargarDataTable(dtUnitario, Partes);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                objBBDD.CargarDataTable(dtUnitario, PartesI1);
            }
            else if (sTipo.Trim() == "MAT" || sTipo.Trim() == "GGE")
            {
                // All four MAT/GGE sources are appended into one table before the loop, so the
                // order of these calls only affects the order in which new rows are added.
                objBBDD.CargarDataTable(dtUnitario, CosFaol);
                objBBDD.CargarDataTable(dtUnitario, CosGiol);
                objBBDD.CargarDataTable(dtUnitario, IntArt1_1);
                objBBDD.CargarDataTable(dtUnitario, IntArt1_2);
            }

            // Each distinct, non-null code not already in objDataTable produces exactly one
            // appended row. This holds even when it appears in several sources, because added rows
            // are part of the IsPrevisto check.
            foreach (DataRow dr in dtUnitario.Rows)
                if (dr[0] != DBNull.Value && dr[0] != null)
                {
                    strUnitario = System.Convert.ToString(dr[0]);
                    // The check runs on the ref table passed in, so it includes the budget rows
                    // and any rows already added by this loop.
                    if (!IsPrevisto(objDataTable, strUnitario))
                    {
                        DataRow drCarga = objDataTable.NewRow();
                        if (Unitario.Existe(strUnitario, objBBDD))
                        {
                            drCarga[0] = strUnitario;
                            drCarga[1] = Unitario.Descripcion(strUnitario, objBBDD);
                            drCarga[2] = 0;
                            drCarga[3] = Unitario.Precio(strUnitario, objBBDD);
                        }
                        else
                        {
                            // The untouched cell value is stored rather than strUnitario, keeping
                            // the code exactly as read from the movement table.
                            drCarga[0] = dr[0];
                            drCarga[1] = "Unitario Erroneo. No existe en BD.";
                            drCarga[2] = 0;
                            drCarga[3] = 0;
                        }
                        objDataTable.Rows.Add(drCarga);
                    }
                }
        }

        /// <summary>
        /// This doubles each single quote so that a value stays inside its quoted SQL literal. For
        /// example, O'Brien becomes O''Brien. A null input returns null, which concatenates into
        /// the SQL as an empty string.
        /// </summary>
        private static string EscaparComillas(string sTexto)
        {
            // Replace returns a new string, so the caller's value is left unchanged.
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }
    }

}
