/*
 * Gathers machinery cost lines for one work code and chapter over a date range, optionally
 * narrowed to one breakdown code. It draws on seven sources: work parts in PartesI1, supplier
 * lines in CosFaol (one query for lines with an article code, one for lines without), expense and
 * income entries in CosGiol, and both sides of transfers in Intart1. Both overloads first get a
 * rate from ObraPres.PresuProduccion and escape their text inputs with EscaparTexto. They then
 * build seven SELECT strings that use the same column aliases, load each one into a single
 * DataTable in a fixed order, and name the table "Maquinaria". The first overload accepts a line
 * whose breakdown code is blank or listed in Descomp for the chapter and rate, while the second
 * requires an exact breakdown match.
 */
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using System;
using System.Data;
using VelvoRia.SQLOrathor.ServiciosDeConsulta;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        /// <summary>
        /// sObraIN: Código de obra a consultar.
        /// sCapituloIN: Código de capítulo a consultar.
        /// objDateTimeInicio, objDateTimeFin: Periodo a consultar.
        /// objBBDD: Base de Datos objeto de la clase BBDD.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN
                                            , DateTime objDateTimeInicio, DateTime objDateTimeFin
                                            , Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The table starts with no columns or rows and gets its content only from the
            // CargarDataTable calls below.
            DataTable dtArchitecto = new DataTable();

            // The rate is looked up with the raw work code before escaping. If escaping came
            // first, a code containing a quote would reach PresuProduccion with its quote doubled.
            string sTarifa = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Doubling single quotes lets each value sit inside the '...' literals of the SQL
            // text, so O'B is embedded as O''B. The dates are not escaped here because they are
            // rendered by TratarFecha.
            sObraIN = EscaparTexto(sObraIN);
            sCapituloIN = EscaparTexto(sCapituloIN);
            sTarifa = EscaparTexto(sTarifa);

            // Work-part lines. ImporteTotal is PIHorPrec times PIHoras, so 45 per hour over 8
            // hours gives 360. Descuento is fixed at 0 and Proveedor and Nombre are null, which
            // keeps the columns aligned with the supplier queries. The cost centre is trimmed
            // before it is compared with 'OB'. A line counts if PIDES is null, a single space, or
            // one of the Descomp codes for this work, this line's chapter and the rate.
            string strSQL = " SELECT PartesI1.PIfech  as Fecha, PartesI1.Inmcod  as Inmovilizado, Inmovili.InmDes as Descripcion " +
"                 ,  PartesI1.PIComen as Comentario, null as Proveedor, null as Nombre " +
"                 ,  PIHorPrec as ImporteHora, PIHoras as Horas, 0 as Descuento, (PIHorPrec * PIHoras) AS ImporteTotal " +
"                   FROM PartesI1  " +
"                   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
"                   WHERE " +
"                   PIObra = '" + sObraIN + "' AND " +
"                   TRIM(PartesI1.PICenCos) = 'OB' AND " +
"                   PICap = '" + sCapituloIN + "' AND " +
"                   PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                    "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
"                         " +
"                    AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL  and " +
"                   PIPres = '" + sTarifa + "' and (PIDES is null or PIDES = ' ' or PIDES " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = PartesI1.PICap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // Supplier lines that carry an article code, joined to ParUnit so that only unit codes
            // of type 'MAQ' under the rate remain. ImporteTotal removes FCGLDto as a percentage:
            // 10 units at 20 is 200, and a 5 discount leaves 200 - 10 = 190. Nombre uses prrempr
            // unless its trimmed value matches the empty literal, in which case it joins the
            // trimmed prrnom, prrape1 and prrape2.
            string strSQL1 = " SELECT FCGFec as Fecha, FCGLCodArt as Inmovilizado, concat('Alb: ', fcgnro) as Descripcion, " +
"                    FCGLCodUni as Comentario, RePro.PrrCod as Proveedor, decode(trim(prrempr), '', trim(prrnom) || ' ' || " +
"                    trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
"                    FCGLPrec as ImporteHora, FCGLUni as Horas, FCGLDto as Descuento, " +
"                    ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
"                   FROM CosFaol " +
"                   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " + 
"                   WHERE " +
"                   FCGLObr = '" + sObraIN + "' AND " +
"                   FCGLCosto = 'OB' AND " +
"                   FCGLCodUni != ' ' AND FCGLCodUni is not null AND" +
"                   FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                   objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   FCGLCap = '" + sCapituloIN + "' AND " +
"                   FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL  " +
"                   AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  " +
"                   AND (FCGLDES is null or FCGLDES = ' ' or FCGLDES " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Cosfaol.FCGLCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // Supplier lines whose article code is a space or null. This is the exact complement
            // of the article-code test in strSQL1, so no CosFaol line is returned by both queries.
            // The amount is read directly from FCGLBasI instead of being computed from units and
            // price, and Descuento is 0.
            string strSQL2 = " SELECT FCGFec as Fecha, ' ' as Inmovilizado, concat('Fact: ', fcgnro) as Descripcion, " +
"                    FCGLCodUni as Comentario, RePro.PrrCod as Proveedor, decode(trim(prrempr), '', trim(prrnom) || ' ' || " +
"                    trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
"                    FCGLPrec as ImporteHora, FCGLUni as Horas, 0 as Descuento, FCGLBasI as ImporteTotal " +
"                   FROM CosFaol " +
"                   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   FCGLObr = '" + sObraIN + "' AND " +
"                   FCGLCosto = 'OB' AND " +
"                   FCGLCodUni != ' ' AND FCGLCodUni is not null AND" +
"                   FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   FCGLCap = '" + sCapituloIN + "' AND " +
"                   (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
"                   AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLDES is null or FCGLDES = ' ' or FCGLDES " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Cosfaol.FCGLCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // Entries with GILTip 'G'. Horas is fixed at 1 and both ImporteHora and ImporteTotal
            // equal GilImp, so hours times price still gives the total. There is no supplier, and
            // the unit code must be a 'MAQ' ParUnit under the rate.
            string strSQL3 = " SELECT GILFech as Fecha, ' ' as Inmovilizado, concat('Gasto: ', GiCont) as Descripcion, GilUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, GilImp as ImporteHora, 1 as Horas, 0 as Descuento, GILImp as ImporteTotal " +
"                   FROM CosGiol " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   GILObr = '" + sObraIN + "' AND " +
"                   GILTip = 'G' AND GILCosto = 'OB' AND " +
"                   GilUCod != ' ' AND GilUCod is not null AND" +
"                   GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' " +
"                   AND (GILDES is null or GILDES = ' ' or GILDES " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Cosgiol.GILCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // Entries with GILTip 'I', using the same filters as strSQL3 but with the amount
            // negated. A GilImp of 300 is reported as -300, so summing ImporteTotal over the whole
            // table subtracts incomes from costs.
            string strSQL4 = " SELECT GILFech as Fecha,  ' ' as Inmovilizado, concat('Ingreso: ', GiCont) as Descripcion, GilUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, " +
"                    (GilImp * -1) as ImporteHora, 1 as Horas, 0 as Descuento, (GILImp * -1) as ImporteTotal " +
"                   FROM CosGiol " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   GILObr = '" + sObraIN + "' AND " +
"                   GILTip = 'I' AND GILCosto = 'OB' AND " +
"                   GilUCod != ' ' AND GilUCod is not null AND" +
"                   GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' " +
"                   AND (GILDES is null or GILDES = ' ' or GILDES " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Cosgiol.GILCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // Transfer lines where this work is the destination, read from the LIID... columns,
            // with units and amount kept positive. The ParUnit rate must equal both the line's own
            // LIIDTPre and sTarifa. The Descomp subquery is keyed on the destination chapter.
            string strSQL5 = " SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Destino' as Descripcion, LIDUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, LIArtPc as ImporteHora, LIArtUni as Horas, 0 as Descuento, " +
"                    (LIArtPc * LIArtUni) as ImporteTotal " +
"                   FROM Intart1 " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND " +
"                   LIDUCod != ' ' AND LIDUCod is not null  AND " +
"                   LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' " +
"                   AND (LIIDDCod is null or LIIDDCod = ' ' or LIIDDCod " +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Intart1.LIIDCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // The origin side of the same Intart1 rows, read from the LIIO... columns, with units
            // and amount negated. For example, 4 units at 25 become Horas -4 and ImporteTotal
            // -100. A transfer whose origin and destination both pass the filters appears twice,
            // once from each query, with opposite signs.
            string strSQL6 = " SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Origen'  as Descripcion, LIOUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, LIArtPc as ImporteHora, (LIArtUni * -1) as Horas, 0 as Descuento, " +
"                    (LIArtPc * LIArtUni * -1) as ImporteTotal " +
"                   FROM Intart1 " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND " +
"                   LIOUCod != ' ' AND LIOUCod is not null AND " +
"                   LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "' " +
"                   AND (LIIODCod is null or LIIODCod = ' ' or LIIODCod" +
"                   in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
"                   AND Descomp.CapCod = Intart1.LIIOCap" +
                    " AND Descomp.TPreCod = '" + sTarifa + "'))";

            // The calls run one after another, so the rows follow the order in which the queries
            // were built: parts, delivery-note lines, invoice lines, expenses, incomes, transfer
            // destinations, transfer origins.
            objBBDD.CargarDataTable(dtArchitecto, strSQL);
            objBBDD.CargarDataTable(dtArchitecto, strSQL1);
            objBBDD.CargarDataTable(dtArchitecto, strSQL2);
            objBBDD.CargarDataTable(dtArchitecto, strSQL3);
            objBBDD.CargarDataTable(dtArchitecto, strSQL4);
            objBBDD.CargarDataTable(dtArchitecto, strSQL5);
            objBBDD.CargarDataTable(dtArchitecto, strSQL6);

            // The name is set after loading, so it is present on the returned table whatever the
            // loads did.
            dtArchitecto.TableName = "Maquinaria";
            return dtArchitecto;
        }

        /// <summary>
        /// sObraIN: Código de obra a consultar.
        /// sCapituloIN: Código de capítulo a consultar.
        /// sDescompIN: Código de descompuesto a consultar.
        /// objDateTimeInicio, objDateTimeFin: Periodo a consultar.
        /// objBBDD: Base de Datos objeto de la clase BBDD.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN, string sDescompIN
                                            , DateTime objDateTimeInicio, DateTime objDateTimeFin
                                            , Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // This overload builds the same seven sources as the one above. It replaces each
            // Descomp subquery with an equality test on the given breakdown code, so blank or null
            // breakdown codes only match when that is the code passed.
            DataTable dtArchitecto = new DataTable();

            // As above, the rate comes from the unescaped work code. The rate therefore depends
            // only on the work, never on the chapter or breakdown.
            string sTarifa = ObraPres.PresuProduccion(sObraIN, objBBDD);

            sObraIN = EscaparTexto(sObraIN);
            sCapituloIN = EscaparTexto(sCapituloIN);
            // The breakdown code is quoted into every WHERE clause below, so it is escaped like
            // the other text inputs.
            sDescompIN = EscaparTexto(sDescompIN);
            sTarifa = EscaparTexto(sTarifa);

            // Work parts for the exact breakdown in PIDes. The cost is PIHorPrec times PIHoras, as
            // in the first overload.
            string strSQL = " SELECT PartesI1.PIfech as Fecha, PartesI1.Inmcod as Inmovilizado, Inmovili.InmDes as Descripcion, " +
"                 PartesI1.PIComen as Comentario, null as Proveedor, null as Nombre, PIHorPrec as ImporteHora, PIHoras as Horas " +
"                 , 0 as Descuento, (PIHorPrec * PIHoras) AS ImporteTotal " +
"                   FROM PartesI1 " +
"                   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
"                   WHERE " +
"                   PIObra = '" + sObraIN + "' AND " +
"                   PICap = '" + sCapituloIN + "' AND " +
"                   PIDes = '" + sDescompIN + "' AND " +
"                   TRIM(PartesI1.PICenCos) = 'OB' AND " +
"                   PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL  and " +
"                   PIPres = '" + sTarifa + "'";

            // Supplier lines that carry an article code, now also matched on FCGLDes. The discount
            // arithmetic and the naming rule are the same as in the first overload's strSQL1.
            string strSQL1 = " SELECT FCGFec as Fecha, FCGLCodArt as Inmovilizado, concat('Alb: ', fcgnro) as Descripcion, " +
"                    FCGLCodUni as Comentario, RePro.PrrCod as Proveedor, " +
"                    decode(trim(prrempr), '', trim(prrnom) || ' ' || " +
"                    trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
"                    FCGLPrec as ImporteHora, FCGLUni as Horas, FCGLDto as Descuento, " +
"                    ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
"                   FROM CosFaol " +
"                   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   FCGLObr = '" + sObraIN + "' AND " +
"                   FCGLCap = '" + sCapituloIN + "' AND " +
"                   FCGLDes = '" + sDescompIN + "' AND " +
"                   FCGLCosto = 'OB' AND " +
"                   FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
"                   AND FCGLUni IS NOT NULL AND " +
"                   FCGLPrec IS NOT NULL AND FCGLCodUni != ' ' AND FCGLCodUni is not null";

            // The complement of strSQL2's article-code test, restricted to the given breakdown.
            // The amount again comes straight from FCGLBasI.
            string strSQL2 = " SELECT FCGFec as Fecha, ' ' as Inmovilizado, concat('Fact: ', fcgnro) as Descripcion, " +
"                    FCGLCodUni as Comentario, RePro.PrrCod as Proveedor, decode(trim(prrempr), '', trim(prrnom) || ' ' || " +
"                    trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
"                    FCGLPrec as ImporteHora, FCGLUni as Horas, 0 as Descuento, FCGLBasI as ImporteTotal " +
"                   FROM CosFaol " +
"                   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   FCGLObr = '" + sObraIN + "' AND " +
"                   FCGLCap = '" + sCapituloIN + "' AND " +
"                   FCGLDes = '" + sDescompIN + "' AND " +
"                   FCGLCosto = 'OB' AND" +
"                   FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
"                   AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND " +
"                   FCGLCodUni != ' ' AND FCGLCodUni is not null";

            // Expense entries (GILTip 'G') for the given breakdown in GilDes. Horas is 1 and the
            // total equals GilImp.
            string strSQL3 = " SELECT GILFech as Fecha, ' ' as Inmovilizado, concat('Gasto: ', GiCont) as Descripcion, GilUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, GilImp as ImporteHora, 1 as Horas, 0 as Descuento, GILImp as ImporteTotal " +
"                   FROM CosGiol " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   GILObr = '" + sObraIN + "' AND " +
"                   GILCap = '" + sCapituloIN + "' AND GilDes = '" + sDescompIN + "' AND " +
"                   GILTip = 'G' AND GILCosto = 'OB' AND " +
"                   GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   GILImp IS NOT NULL AND " +
"                   GilUCod != ' ' AND GilUCod is not null";

            // Income entries (GILTip 'I') for the given breakdown, with the amount negated so they
            // offset expenses in a sum. The final TratarFecha value is followed directly by the
            // AND that begins the next literal.
            string strSQL4 = " SELECT GILFech as Fecha, ' ' as Inmovilizado, concat('Ingreso: ', GiCont) as Descripcion, GilUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, " +
"                    (GilImp * -1) as ImporteHora, 1 as Horas, (GILImp * -1) as ImporteTotal " +
"                   FROM CosGiol " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   GILObr = '" + sObraIN + "' AND " +
"                   GILCap = '" + sCapituloIN + "' AND GilDes = '" + sDescompIN + "' AND " +
"                   GILTip = 'I' AND GILCosto = 'OB' AND " +
"                   GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) +
"                   AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod is not null";

            // Destination side of transfers, matched on LIIDDCod and the destination chapter. The
            // line's own rate LIIDTPre must equal sTarifa through the ParUnit join.
            string strSQL5 = " SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Destino' as Descripcion, LIDUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, LIArtPc as ImporteHora, LIArtUni as Horas, 0 as Descuento, " +
"                    (LIArtPc * LIArtUni) as ImporteTotal " +
"                   FROM Intart1 " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   LIIDObr = '" + sObraIN + "' AND LIIDCap = '" + sCapituloIN + "' AND " +
"                   LIIDDCod = '" + sDescompIN + "' AND " +
"                   LIIDCost = 'OB' AND " +
"                   LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIDUCod != ' ' AND LIDUCod is not null";

            // Origin side of transfers, matched on LIIODCod and the origin chapter. Units and
            // totals are negated, as in the first overload's strSQL6.
            string strSQL6 = " SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Origen' as Descripcion, LIOUCod as Comentario, " +
"                    null as Proveedor, null as Nombre, LIArtPc as ImporteHora, (LIArtUni * -1) as Horas, 0 as Descuento, " +
"                    (LIArtPc * LIArtUni * -1) as ImporteTotal " +
"                   FROM Intart1 " +
"                   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
"                   AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sTarifa + "') " +
"                   WHERE " +
"                   LIIOObr = '" + sObraIN + "' AND LIIOCap = '" + sCapituloIN + "' AND " +
"                   LIIODCod = '" + sDescompIN + "' AND " +
"                   LIIOCost = 'OB' AND " +
"                   LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                    objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
"                   LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIOUCod != ' ' AND LIOUCod is not null";

            // The same loading order as the first overload, so callers see the sources in the same
            // sequence from either overload.
            objBBDD.CargarDataTable(dtArchitecto, strSQL);
            objBBDD.CargarDataTable(dtArchitecto, strSQL1);
            objBBDD.CargarDataTable(dtArchitecto, strSQL2);
            objBBDD.CargarDataTable(dtArchitecto, strSQL3);
            objBBDD.CargarDataTable(dtArchitecto, strSQL4);
            objBBDD.CargarDataTable(dtArchitecto, strSQL5);
            objBBDD.CargarDataTable(dtArchitecto, strSQL6);

            dtArchitecto.TableName = "Maquinaria";
            return dtArchitecto;
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote, so
        /// A'B becomes A''B. A null input returns null rather than throwing, and the resulting
        /// value is what gets concatenated into the query text.
        /// </summary>
        private static string EscaparTexto(string sTextoIN)
        {
            return sTextoIN == null ? null : sTextoIN.Replace("'", "''");
        }
    }
}
