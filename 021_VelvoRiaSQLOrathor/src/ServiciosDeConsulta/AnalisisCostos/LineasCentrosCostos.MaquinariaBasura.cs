/*
 * Builds the machinery cost lines of one work and chapter within a date range, as a single
 * DataTable. It first looks up the work's production budget type. It then escapes the text inputs
 * and composes seven SELECT statements over work parts, supplier delivery and invoice lines,
 * expense and income entries, and internal transfers (destination and origin). Each statement
 * returns the same ten column aliases in the same order: Fecha, Inmovilizado, Descripcion,
 * Comentario, Proveedor, Nombre, ImporteHora, Horas, Descuento and ImporteTotal. All seven are
 * loaded into one table named "Maquinaria".
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        /// <summary>
        /// Devuelve los datos de maquinaria.
        /// </summary>
        public static DataTable dtLineasMaquinariaBasura (string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // The same table instance is passed to all seven loads below, which is why every
            // SELECT must keep the identical alias list and order.
            DataTable TablaMaquinaria = new DataTable();

            // The budget type is filtered against PIPres in the work parts query and against
            // ParUnit.TPreCod in the other six, so rows from other budgets of the same work are
            // excluded.
            string sTipoPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The caller's "Sin Capitulo" label is stored as a single space, so the chapter
            // comparisons below match rows whose chapter is blank. sCapituloIN must not be null,
            // since calling Equals on it would throw NullReferenceException.
            if (sCapituloIN.Equals("Sin Capitulo"))
            {
                sCapituloIN = " ";
            }

            // Escaping comes after the "Sin Capitulo" check so that check sees the raw text. A
            // quote doubles, so O'Brien becomes O''Brien. A null value stays null, and C#
            // concatenation turns it into an empty literal ''.
            sObraIN = EscaparLiteralSqlMaquinaria(sObraIN);
            sCapituloIN = EscaparLiteralSqlMaquinaria(sCapituloIN);
            sTipoPresupuesto = EscaparLiteralSqlMaquinaria(sTipoPresupuesto);
                       
            // Work parts charged to cost centre 'OB' (after TRIM) with no PIDes value, and with
            // both hours and hourly rate present. The total is rate times hours, so 8 hours at 30
            // gives 240. Proveedor and Nombre are null because these rows have no supplier.
            string sSelectPartesI1 =
                " SELECT " +
                "   PartesI1.PIfech as Fecha, " +
                "   PartesI1.Inmcod as Inmovilizado, " +
                "   Inmovili.InmDes as Descripcion, " +
                "   PartesI1.PIComen as Comentario, " +
                "   null as Proveedor, " +
                "   null as Nombre, " +
                "   PIHorPrec as ImporteHora, " +
                "   PIHoras as Horas, " +
                "   0 as Descuento, " +
                "   (PIHorPrec * PIHoras) AS ImporteTotal " +
                " FROM " +
                "   PartesI1 " +
                "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                " WHERE " +
                "    PIObra = '" + sObraIN + "' AND " +
                "    PICap = '" + sCapituloIN + "' AND " +
                "    TRIM(PartesI1.PICenCos) = 'OB' AND " +
                "    (PIDes IS NULL OR PIDes = ' ') AND " +
                "    PIFech BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND " +
                "    PIHoras IS NOT NULL AND " +
                "    PIHorPrec IS NOT NULL AND " +
                "    PIPres = '" + sTipoPresupuesto + "'";

            // Supplier lines that carry an article code, labelled 'Alb: ' plus the document
            // number. The unit must be a 'MAQ' unit of this work and budget type. The discount is
            // a percentage: 10 units at 50 with FCGLDto 20 give 500 - (500*20/100) = 400. Nombre
            // is built from the trimmed personal names when prrempr trims to ''. Otherwise it is
            // prrempr.
            string sSelectCosFaolMaquinariaBasura =
                "SELECT " +
                "   FCGFec as Fecha, " +
                "   FCGLCodArt as Inmovilizado, " +
                "   concat('Alb: ', fcgnro) as Descripcion, " +
                "   FCGLCodUni as Comentario, " +
                " " +
                "   RePro.PrrCod as Proveedor, " +
                "   decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
                "   FCGLPrec as ImporteHora, " +
                "   FCGLUni as Horas, " +
                "   FCGLDto as Descuento, " +
                " " +
                "   ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
                " FROM " +
                "   CosFaol " +
                "   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                "   WHERE " +
                "   FCGLObr = '" + sObraIN + "' AND " +
                "   FCGLCap = '" + sCapituloIN + "' AND " +
                "   FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                "   AND (FCGLDes IS NULL OR FCGLDes = ' ')" +
                "    AND FCGFec BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "   AND FCGLCosto = 'OB' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // Takes the same CosFaol lines as the previous query, except that the article code is
            // blank or null, so each line falls into exactly one of the two queries. These rows
            // are labelled 'Fact: '. ImporteTotal is read from FCGLBasI rather than computed, and
            // Descuento is fixed at 0.
            string sSelectCosFaolMaqFact =
                "SELECT" +
                "   FCGFec as Fecha, " +
                "   ' ' as Inmovilizado, " +
                "   concat('Fact: ', fcgnro) as Descripcion, " +
                "   FCGLCodUni as Comentario, " +
                " " +
                "   RePro.PrrCod as Proveedor, " +
                "   decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
                "   FCGLPrec as ImporteHora, " +
                "   FCGLUni as Horas, " +
                "   0 as Descuento, " +
                "   FCGLBasI as ImporteTotal" +
                " FROM " +
                "   CosFaol " +
                "   INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                "   WHERE " +
                "   FCGLObr = '" + sObraIN + "' AND " +
                "   FCGLCap = '" + sCapituloIN + "' AND " +
                "   FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                "   AND (FCGLDes IS NULL OR FCGLDes = ' ') " +
                "   AND FCGFec BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "   AND FCGLCosto = 'OB' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // Expense entries (GILTip 'G') of cost centre 'OB' on a 'MAQ' unit. Horas is fixed at
            // 1, so ImporteHora and ImporteTotal both equal GilImp.
            string sSelectCosGiol =
                "SELECT " +
                "   GILFech as Fecha, " +
                "   ' ' as Inmovilizado, " +
                "   concat('Gasto: ', GiCont) as Descripcion, " +
                "   GilUCod as Comentario, " +
                "   null as Proveedor, " +
                "   null as Nombre, " +
                "   GilImp as ImporteHora, " +
                "   1 as Horas, " +
                "   0 as Descuento, " +
                "   GILImp as ImporteTotal " +
                " FROM " +
                "   CosGiol " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                "   WHERE " +
                "   GILTip = 'G' AND GILCosto = 'OB' " +
                "    AND GILObr = '" + sObraIN + "' " +
                "    AND GILCap = '" + sCapituloIN + "' AND (GilDes IS NULL OR GilDes = ' ')" +
                "    AND GILFech BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "    AND GILImp IS NOT NULL       AND GilUCod != ' ' AND GilUCod is not null";

            // Income entries (GILTip 'I') have the same filters as the expense query but negated
            // amounts. An income of 200 appears as -200 in both ImporteHora and ImporteTotal, so
            // it offsets expenses when the column is summed.
            string sSelectCosGiolIngreso =
                "SELECT" +
                "   GILFech as Fecha, " +
                "   ' ' as Inmovilizado, " +
                "   concat('Ingreso: ', GiCont) as Descripcion, " +
                "   GilUCod as Comentario, " +
                "   null as Proveedor, " +
                "   null as Nombre, " +
                "   (GilImp * -1) as ImporteHora, " +
                "   1 as Horas, " +
                "   0 as Descuento, " +
                "   (GILImp * -1) as ImporteTotal " +
                " FROM " +
                "   CosGiol " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                " WHERE " +
                "    GILTip = 'I' " +
                "   AND GILCosto = 'OB' " +
                "   AND GILObr = '" + sObraIN + "' " +
                "   AND GILCap = '" + sCapituloIN + "' " +
                "   AND (GilDes IS NULL OR GilDes = ' ') " +
                "   AND GILFech BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "   AND GILImp IS NOT NULL " +
                "   AND GilUCod != ' ' AND GilUCod is not null";

            // Internal transfers seen from the receiving side. The join uses the destination work
            // and unit (LIIDObr, LIDUCod). The destination budget type LIIDTPre must equal the
            // work's production type. Only rows without a destination LIIDDCod value qualify. The
            // amount is positive: price times units.
            string sSelectInArt1Dest =
                "SELECT " +
                "   LIIntFec as Fecha, " +
                "   LIArtCod as Inmovilizado, " +
                "   'Destino' as Descripcion, " +
                "   LIDUCod as Comentario, " +
                "   null as Proveedor, " +
                "   null as Nombre, " +
                "   LIArtPc as ImporteHora, " +
                "   LIArtUni as Horas, " +
                "   0 as Descuento, " +
                "   (LIArtPc * LIArtUni) as ImporteTotal " +
                " FROM " +
                "   Intart1 " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre " +
                "           AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                " WHERE " +
                "   LIIDObr = '" + sObraIN + "' " +
                "   AND LIIDCap = '" + sCapituloIN + "' " +
                "   AND LIIDCost = 'OB' " +
                "   AND (LIIDDCod IS NULL OR LIIDDCod = ' ') " +
                "   AND LIIntFec BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "   AND LIArtPc IS NOT NULL " +
                "   AND LIArtUni IS NOT NULL " +
                "   AND LIDUCod != ' ' AND LIDUCod is not null";

            // The same transfers seen from the sending side, using the origin work, unit and
            // budget type. Units and total are negated, so 5 units at 12 give Horas -5 and
            // ImporteTotal -60. A transfer between two 'MAQ' units of this work and chapter
            // therefore shows +60 and -60.
            string sSelectInArt1Origen =
                " SELECT " +
                "   LIIntFec as Fecha, " +
                "   LIArtCod as Inmovilizado, " +
                "   'Origen' as Descripcion, " +
                "   LIOUCod as Comentario, " +
                "   null as Proveedor, " +
                "   null as Nombre, " +
                "   LIArtPc as ImporteHora, " +
                "   (LIArtUni * -1) as Horas, " +
                "   0 as Descuento, " +
                "   (LIArtPc * LIArtUni * -1) as ImporteTotal " +
                " FROM " +
                "   Intart1 " +
                "   INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                "       AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre " +
                "           AND ParUnit.TPreCod = '" + sTipoPresupuesto + "') " +
                " WHERE " +
                "   LIIOObr = '" + sObraIN + "' " +
                "   AND LIIOCap = '" + sCapituloIN + "' " +
                "   AND LIIOCost = 'OB' " +
                "   AND (LIIODCod IS NULL OR LIIODCod = ' ') " +
                "   AND LIIntFec BETWEEN " +
                    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
                "   AND LIArtPc IS NOT NULL " +
                "   AND LIArtUni IS NOT NULL " +
                "   AND LIOUCod != ' ' AND LIOUCod is not null";

            // The seven loads run in sequence on one table. Any of them failing leaves the method
            // without a result, with no partial table returned.
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectPartesI1);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectCosFaolMaquinariaBasura);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectCosFaolMaqFact);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectCosGiol);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectCosGiolIngreso);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectInArt1Dest);
            objBBDD.CargarDataTable(TablaMaquinaria, sSelectInArt1Origen);
            // The name is set after loading so the returned table is identified as "Maquinaria" to
            // whoever consumes it.
            TablaMaquinaria.TableName = "Maquinaria";

            return TablaMaquinaria;
        }

        /// <summary>
        /// Duplica las comillas simples para usar el valor dentro de un literal SQL.
        /// </summary>
        private static string EscaparLiteralSqlMaquinaria(string sValor)
        {
            // Only single quotes are doubled, which is the escape the quoted literals above need.
            // Any other character passes through unchanged, and null is returned as null.
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
