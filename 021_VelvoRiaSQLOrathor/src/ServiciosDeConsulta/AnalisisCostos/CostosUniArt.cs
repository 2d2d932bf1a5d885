/*
 * Works out, for one work (obra), the net quantity of each unit resource of a chosen type between
 * two dated measurement snapshots, at three scopes: the whole work, one chapter, or one decomposed
 * item within a chapter. Each overload looks up the production budget code and turns the type into
 * a ParUniTip filter plus an optional subtotal restriction. It then builds one Oracle-style SQL
 * text (NVL, DECODE) that unions units reached directly through ParDesc3 with units reached
 * through auxiliaries via ParDesc2 and ParAuxi3, and for MAT also the items with ParDesOPar = 1.
 * The text is loaded with BBDD.CargarDataTable, the table is passed by reference to the matching
 * CargarUnitariosExtra overload with the raw type and interval dates, and the table is then named
 * "Costos". All state lives in locals, so calls do not affect each other.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;



namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Clase que recoge los Costos de los diferentes Unitarios dentro de un periodo de tiempo
    /// determinado, de los Capitulos y Descompuestos de una obra dada, junto con todos los 
    /// Descompuestos de tipo Administrativos(PA) que intervienen.
    /// </summary>
    public partial class CostosUniArt
    {
        /// <summary>
        /// Unitarios previstos y certificados en el periodo indicado de los capitulos de una obra dada
        /// </summary>
        /// <param name="sObraIN">Código de la obra</param>
        /// <param name="sTipo">Tipo de unitario</param>
        /// <param name="objDateTimeInicio">fecha inicio intervalo</param>
        /// <param name="objDateTimeFin">fecha Fin intervalo</param>
        /// <param name="objDesdePrevisto">Fecha entre la que se dio el último certificado antes del periodo</param>
        /// <param name="objBBDD">Base de datos</param>
        public static DataTable dtUnitPrevistos(string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin,
                DateTime objDesdePrevisto, DateTime objHastaPrevisto, BBDD objBBDD)
        {
            // The same local is filled by CargarDataTable, passed by reference to
            // CargarUnitariosExtra and returned, so whatever that call leaves in it is the result.
            DataTable objDataTableAfec = new DataTable();
            // The query's outer SELECT sums Numero per code, description and unit price over an
            // inner UNION of two branches. One branch takes units listed directly in ParDesc3,
            // with quantity MedMeter * ParDUniUni. The other takes units inside auxiliaries, with
            // quantity MedMeter * ParDAuxUni * ParAuxUniU. Both branches keep only measurements
            // dated exactly objDesdePrevisto or objHastaPrevisto, skip chapter codes starting with
            // '#' and exclude items with ParDesOPar = 1. UNION merges rows that are identical in
            // all four columns before the outer sum.
            string strConsulta;
            
            // Holds the type as passed, because sTipo is escaped and, for MAT, rewritten into SQL
            // text. When it is MAT, a third branch is added. That branch takes items with
            // ParDesOPar = 1 whose PA and total subtotals are exactly 0, and NULL fails '= 0'. It
            // uses ParDesco's code, description and ParDesPc2 as the unit fields and MedMeter as
            // the quantity, with no DECODE sign by date.
            string sTipoAux;
            // Stays empty for any type other than MAT, MAQ or MAO, so such a type gets only the
            // ParUniTip match and no subtotal filter.
            string sRestriccion = "";

            // This budget code goes into the TPreCod condition of every branch, so only
            // measurements of that budget are counted.
            string cTPreCod = ObraPres.PresuProduccion(sObraIN, objBBDD);
            sTipoAux = sTipo;
            // The comparisons below are made on the escaped value.
            sTipo = EscaparComillas(sTipo);
            // MAT is checked first and sTipo is overwritten inside, so the MAQ and MAO tests that
            // follow cannot match afterwards and at most one restriction is set.
            if (sTipo == "MAT")
            {
                // Placed inside "(ParUnit.ParUniTip = '...')", this text yields (ParUnit.ParUniTip
                // = 'MAT' OR ParUnit.ParUniTip = 'GGE'). The surrounding parentheses keep the OR
                // from loosening the other AND conditions.
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE"; //código tipo unitario GGE y MAT se tratan igual
                // A row passes only if the MT and total subtotal columns, on both the Ds and Cs
                // side, are each 0 or NULL. A nonzero value in any one of the four drops it.
                sRestriccion = " and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            }
            // Same rule as for MAT, applied to the MQ columns and the totals.
            if (sTipo == "MAQ")
                sRestriccion = " and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            // Same rule again, applied to the MO columns and the totals.
            if (sTipo == "MAO")
                sRestriccion = " and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            

            //El ultimo certificado no va a tener el mismo código etapa, por ello va en un select diferente
            strConsulta = "SELECT CodUnitario, DesUnitario, Sum(Numero) as NumUnitario, PrecioUnitario FROM ("
                    //Descompuestos de unitarios
                    + "SELECT ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                    + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                        + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), "
                        + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                        + ",(MedProdu.MedMeter * ParDesc3.ParDUniUni * -1))),0) AS Numero, ParUnit.ParUniPc "
                    + " AS PrecioUnitario "
                    + "FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                    + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod "
                    + "AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN "
                    + "ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod "
                    + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "
                    + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                    + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                    + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                    + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + " AND MedProdu.TPreCod = '" + cTPreCod + "'"
                    + " AND (ParUnit.ParUniTip = '" + sTipo + "')"
                    //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                    + " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                    + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                    + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                    + "GROUP BY ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniPc "
                    + " UNION "
                    + " SELECT ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                    + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                        + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), "
                        + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                        + ", ((MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU) * -1))),0) AS Numero, ParUnit.ParUniPc "
                    + " AS PrecioUnitario "
                    + "FROM ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod "
                    + "AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN "
                    + "ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod "
                    + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod "
                    + "AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) INNER JOIN "
                    + "ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                    + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod "
                    + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                    + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)"
                    + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                    + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                    + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                    + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + " AND MedProdu.TPreCod = '" + cTPreCod + "'"
                    + " AND (ParUnit.ParUniTip = '" + sTipo //Se verifica tipo unitario en la consulta 
                    //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                    + "') AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                    + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                    + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                    + "GROUP BY ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniPc ";


            //Descompuestos Administrativos directamente definidos de recurso cuando el Tipo unitario seleccionado es materiales
            if (sTipoAux == "MAT")
            {
                //Descompuestos PA definidos directamente de recurso, cunado materiales
                strConsulta = strConsulta
                        + "UNION "
                        + "SELECT  pardesco.pardescod as CodUnitario, pardesco.pardesdes as DesUnitario, MedProdu.MedMeter as Numero, pardesco.ParDesPc2 as PrecioUnitario "
                        + "FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod)"
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar = 1 "
                        + "AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) "
                        + " AND MedProdu.TPreCod = '" + cTPreCod + "' "
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ") "
                        + " AND MedProdu.MedCapCod NOT LIKE '#%' ";
            }


            //Condiciones finales
            strConsulta = strConsulta + ") GROUP BY CodUnitario, DesUnitario,PrecioUnitario" + " HAVING Sum(Numero) != 0";


            //Rellenar DataTable con la consulta
            objBBDD.CargarDataTable(objDataTableAfec, strConsulta);

            // Each loaded row has NumUnitario equal to the quantity at objHastaPrevisto minus the
            // quantity at objDesdePrevisto. DECODE gives the positive product for rows dated
            // objHastaPrevisto and the negated product for rows matching the TratarFecha2 form of
            // objDesdePrevisto. NVL turns an all-NULL sum into 0. Example: MedMeter 10 on the
            // Desde date and 25 on the Hasta date with ParDUniUni 2 gives -20 + 50 = 30. HAVING
            // has already removed units whose net is 0. objDateTimeInicio and objDateTimeFin reach
            // only this call.
            CargarUnitariosExtra(ref objDataTableAfec, sObraIN, sTipoAux, objDateTimeInicio, objDateTimeFin, objBBDD);

            // Set after CargarUnitariosExtra, so the returned table carries this name whatever the
            // loading steps left in TableName.
            objDataTableAfec.TableName = "Costos";
            return objDataTableAfec;
        }

        /// <summary>
        /// Unitarios previstos y certificados en el periodo indicado de los capitulos de una obra y capitulo de capitulos dadas
        /// </summary>
        /// <param name="sObraIN">Código de la obra</param>
        /// <param name="sTipo">Tipo de unitario por el que discriminamos</param>
        /// <param name="sCapituloIN">Capitulo de capitulos del que calculamos sus costos</param>
        /// <param name="objDateTimeInicio">fecha inicio intervalo</param>
        /// <param name="objDateTimeFin">fecha Fin intervalo</param>
        /// <param name="objDesdePrevisto">Fecha entre la que se dio el último certificado antes del periodo</param>
        /// <param name="objBBDD">Base de datos</param>
        public static DataTable dtUnitPrevistos(string sObraIN, string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin,
    DateTime objDesdePrevisto, DateTime objHastaPrevisto, BBDD objBBDD)
        {
            // Same flow as the work-wide overload, narrowed in every branch to MedCapCod =
            // sCapituloIN.
            DataTable objDataTableAfec = new DataTable();

            // Each inner branch groups by MedDesCod as well, giving one row per decomposed item
            // and unit. A wrapping SELECT then drops the Descomp and Tipo columns, so the branches
            // line up with the four columns of the MAT branch. The branches are joined with UNION
            // ALL, and the outer query has no HAVING, so units netting 0 stay in the table.
            // Example: one unit netting 5 in each of two items at price 3 gives two rows of 5,
            // both kept, summing to 10.
            string strConsulta;

            // Keeps the unescaped type for the MAT branch test and for CargarUnitariosExtra.
            string sTipoAux;
            // Remains empty unless the type is MAT, MAQ or MAO.
            string sRestriccion = "";
            // Looked up per call from the work code, so each query reads the budget that
            // ObraPres.PresuProduccion returns at that moment.
            string cTPreCod = ObraPres.PresuProduccion(sObraIN, objBBDD);
            
            sTipoAux = sTipo;
            // Escaped before the MAT, MAQ and MAO comparisons, as in the work-wide overload.
            sTipo = EscaparComillas(sTipo);
            // For MAT, the rewritten sTipo widens the type filter to GGE, and the restriction uses
            // the MT subtotal columns.
            if (sTipo == "MAT")
            {
                // The quote marks inside this value close and reopen the literal in the query,
                // producing (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE').
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE"; //código tipo unitario GGE y MAT se tratan igual
                // Every one of the four columns must be 0 or NULL for a row to pass.
                sRestriccion = " and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            }
            // Reached with sTipo unchanged, so it is tested only when the type is not MAT.
            if (sTipo == "MAQ")
                sRestriccion = " and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            // MO uses the same four-column rule over the MO subtotal columns.
            if (sTipo == "MAO")
                sRestriccion = " and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            

            //El ultimo certificado no va a tener el mismo código etapa, por ello va en un select diferente
            strConsulta = "SELECT CodUnitario, DesUnitario, Sum(Numero) as NumUnitario, PrecioUnitario FROM ("
                        + "SELECT CodUnitario, DesUnitario, Numero, PrecioUnitario FROM ("
                        + "SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                            + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), "
                            + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                            + ",(MedProdu.MedMeter * ParDesc3.ParDUniUni * -1))),0) AS Numero, ParUnit.ParUniPc "
                        
                        + " AS PrecioUnitario "
                        + "FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN "
                        + "ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + " AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        + " AND (ParUnit.ParUniTip = '" + sTipo + "')" //Se verifica tipo unitario en la consulta 
                        + " AND (MedProdu.MedFecha > " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha < "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                        + "GROUP BY MedProdu.MedDesCod, ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniTip,ParUnit.ParUniPc ) "
                        + "UNION ALL "
                        + "SELECT CodUnitario, DesUnitario, Numero, PrecioUnitario FROM ("
                        + "SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                            + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), "
                            + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                            + ", ((MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU) * -1))),0) AS Numero, ParUnit.ParUniPc "
                        + " AS PrecioUnitario "
                        + "FROM ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN "
                        + "ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod "
                        + "AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) INNER JOIN "
                        + "ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                        + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod "
                        + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)"
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + "AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        + " AND (ParUnit.ParUniTip = '" + sTipo //Se verifica tipo unitario en la consulta 
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                        + "GROUP BY MedProdu.MedDesCod, ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniTip, ParUnit.ParUniPc ) ";


            //Descompuestos Administrativos directamente definidos de recurso cuando el Tipo unitario seleccionado es materiales
            if (sTipoAux == "MAT")
            {
                //Descompuestos PA definidos directamente de recurso, cunado materiales
                strConsulta = strConsulta
                        + "UNION ALL "
                        + "(SELECT  ParDesco.pardescod as CodUnitario, ParDesco.pardesdes as DesUnitario, MedProdu.MedMeter as Numero, ParDesco.ParDesPc2 as PrecioUnitario "
                        + "FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod)"
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar = 1 "
                        + "AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) "
                        + "AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + "AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "') ";
            }


            //Condiciones finales
            strConsulta = strConsulta + ") GROUP BY CodUnitario, DesUnitario,PrecioUnitario";

            //Rellenar DataTable con todos los datos necesarios en una misma tabla
            objBBDD.CargarDataTable(objDataTableAfec, strConsulta);

            //Calcular posibles datos adicionales
            CargarUnitariosExtra(ref objDataTableAfec, sObraIN, sCapituloIN, sTipoAux, objDateTimeInicio, objDateTimeFin, objBBDD);

            // Named after CargarUnitariosExtra, which received the chapter code along with the raw
            // type and the interval dates.
            objDataTableAfec.TableName = "Costos";

            // The table may contain units whose summed NumUnitario is 0, because this overload's
            // query has no HAVING.
            return objDataTableAfec;
        }
        /// <summary>
        /// Unitarios previstos y certificados en el periodo indicado de un descompuesto de un capitulo de una obra dada
        /// </summary>
        /// <param name="sObraIN">Código de la obra</param>
        /// <param name="sTipo">Tipo de unitario por el que discriminamos</param>
        /// <param name="sDescompIN">Código descompuesto del que calculamos sus costos</param>
        /// <param name="objDateTimeInicio">fecha inicio intervalo</param>
        /// <param name="objDateTimeFin">fecha Fin intervalo</param>
        /// <param name="objDesdePrevisto">Fecha entre la que se dio el último certificado antes del periodo</param>
        /// <param name="objBBDD">Base de datos</param>
        public static DataTable dtUnitPrevistos(string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin,
    DateTime objDesdePrevisto, DateTime objHastaPrevisto, BBDD objBBDD)
        {
            // Same flow again, with every branch, including the MAT one, narrowed to both
            // MedCapCod = sCapituloIN and MedDesCod = sDescompIN.
            DataTable objDataTableAfec = new DataTable();
            // The branches are joined with UNION, unlike the UNION ALL of the chapter overload.
            // Only one MedDesCod passes the filter, so rows with the same code, description,
            // quantity and price from the direct and auxiliary branches merge into one. Example: a
            // unit netting 4 through ParDesc3 and 4 through an auxiliary at the same price gives
            // one row and a sum of 4, not 8. There is no HAVING here either.
            string strConsulta;

            // Keeps the type as passed, so the MAT test below and CargarUnitariosExtra see the
            // plain code rather than the rewritten SQL fragment.
            string sTipoAux;
            // Empty means that no subtotal condition is added to the two unit branches.
            string sRestriccion = "";

            // Every branch filters on this code in MedProdu.TPreCod.
            string cTPreCod = ObraPres.PresuProduccion(sObraIN, objBBDD);

            
            // Must be copied before the escaping and the MAT rewrite below change sTipo.
            sTipoAux = sTipo;
            // The decomposed code and chapter code are escaped where they are placed in the query,
            // and the type is escaped here.
            sTipo = EscaparComillas(sTipo);
            // Tested before MAQ and MAO, and the rewrite inside makes those later tests false.
            if (sTipo == "MAT")
            {
                // This fragment makes the ParUniTip test accept both MAT and GGE, relying on the
                // parentheses already in the query text.
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE"; //código tipo unitario GGE y MAT se tratan igual
                // A row with any nonzero value among these four subtotal columns is left out of
                // both unit branches.
                sRestriccion = " and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            }
            // Only the MQ columns and the totals are tested, so MT and MO values do not affect
            // machinery rows.
            if (sTipo == "MAQ")
                sRestriccion = " and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";
            // Only the MO columns and the totals are tested for labour rows.
            if (sTipo == "MAO")
                sRestriccion = " and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) ";

            //El ultimo certificado no va a tener el mismo código etapa, por ello va en un select diferente
            strConsulta = "SELECT CodUnitario, DesUnitario, Sum(Numero) as NumUnitario, PrecioUnitario FROM ("
                        + "SELECT CodUnitario, DesUnitario, Numero, PrecioUnitario FROM ("
                        + "SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                            + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), "
                            + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                            + ",(MedProdu.MedMeter * ParDesc3.ParDUniUni * -1))),0) AS Numero, ParUnit.ParUniPc "
                        + " AS PrecioUnitario "
                        + "FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) INNER JOIN "
                        + "ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + " AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        + " AND (ParUnit.ParUniTip = '" + sTipo + "')" //Se verifica tipo unitario en la consulta 
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                        + "GROUP BY MedProdu.MedDesCod, ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniTip,ParUnit.ParUniPc ) "
                        + "UNION "
                        + "SELECT CodUnitario, DesUnitario, Numero, PrecioUnitario FROM ("
                        + "SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "NVL(SUM(DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha(objHastaPrevisto)
                            + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), "
                            + objBBDD.SQL.TratarFecha2(objDesdePrevisto)
                            + ", ((MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU) * -1))),0) AS Numero, ParUnit.ParUniPc "
                        + " AS PrecioUnitario "
                        + "FROM ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN "
                        + "ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod "
                        + "AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) INNER JOIN "
                        + "ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                        + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod "
                        + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)"
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar <> 1 " + sRestriccion + " AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "' AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        + " AND (ParUnit.ParUniTip = '" + sTipo //Se verifica tipo unitario en la consulta 
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod NOT LIKE '#%' "
                        + "GROUP BY MedProdu.MedDesCod, ParUnit.ParUniCod, ParUnit.ParUniDes, ParUnit.ParUniTip, ParUnit.ParUniPc ) ";


            //Descompuestos Administrativos directamente definidos de recurso cuando el Tipo unitario seleccionado es materiales
            if (sTipoAux == "MAT")
            {
                //Descompuestos PA definidos directamente de recurso, cunado materiales
                strConsulta = strConsulta
                        + "UNION "
                        + "(SELECT  ParDesco.pardescod as CodUnitario, ParDesco.pardesdes as DesUnitario, MedProdu.MedMeter as Numero, ParDesco.ParDesPc2 as PrecioUnitario "
                        + "FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod)"
                        + " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) "
                        + " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod "
                        + " WHERE MedProdu.ObrCod = '" + EscaparComillas(sObraIN) + "' AND ParDesOPar = 1 "
                        + "AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) "
                        + "AND MedProdu.TPreCod = '" + cTPreCod + "'"
                        //------> solo se necesitan Previsiones y ultimo certificado ya que lo demas se solapa con 
                        + "AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = "
                        + objBBDD.SQL.TratarFecha(objHastaPrevisto) + ")"
                        + " AND MedProdu.MedCapCod = '" + EscaparComillas(sCapituloIN) + "' AND MedProdu.MedDesCod = '" + EscaparComillas(sDescompIN) + "') ";
            }


            //Condiciones finales
            strConsulta = strConsulta + ") GROUP BY CodUnitario, DesUnitario,PrecioUnitario";

            //Rellenar DataTable con todos los datos necesarios en una misma tabla
            objBBDD.CargarDataTable(objDataTableAfec, strConsulta);

            //Calcular posibles datos adicionales
            CargarUnitariosExtra(ref objDataTableAfec, sObraIN, sCapituloIN, sDescompIN, sTipoAux, objDateTimeInicio, objDateTimeFin, objBBDD);

            
            // Set last, after CargarUnitariosExtra received the chapter and decomposed codes, the
            // raw type and the interval dates.
            objDataTableAfec.TableName = "Costos";
            // As in the chapter overload, the returned table can include rows whose NumUnitario is
            // 0.
            return objDataTableAfec;
        }
    }
}
