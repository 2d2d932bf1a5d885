/*
 * Loads the cost lines that a work (obra) has booked against cost centre 'OB' within a date range
 * into a DataTable: one method covers units of type 'MAO' for a single chapter and decomposition,
 * the other covers units of type 'MAQ' across the whole work. Both methods follow the same path.
 * They look up the production budget with ObraPres.PresuProduccion, pass every text value through
 * EscaparLiteral, and build seven SELECT statements by string concatenation. They then run those
 * statements one after another through objBBDD.CargarDataTable into a single DataTable and name
 * it. Within each method every SELECT aliases the same columns in the same order, so the rows from
 * the different source tables stay in one layout.
 */
#region Using Directives

using System;
using System.Data;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

#endregion

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        #region Metodos

        /// <summary>
        /// Returns the 'MAO' cost lines for one chapter (sCapituloIN) and one decomposition
        /// (sDescompIN) of a work, dated between the two DateTimes, in a table named "ManoDeObra".
        /// Every query keeps only the rows whose decomposition is listed in Descomp for that work,
        /// that chapter and the production budget. Each row carries Fecha, Trabajador, Nombre,
        /// Proveedor, NomProv, Comentario, Horas, ImporteHora, Descuento and ImporteTotal. Income
        /// and transfer-out rows are negated, so summing ImporteTotal gives the net cost.
        /// </summary>
        public static DataTable dtLineasTrabajo(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // One table takes the rows of all seven queries below, loaded in the order of the
            // CargarDataTable calls at the end.
            DataTable objLineasCC = new DataTable();
            // The production budget code is resolved from the raw work code before that code is
            // escaped. The budget code is also escaped because it is embedded between quotes in
            // every query.
            string sPresupuesto = EscaparLiteral(ObraPres.PresuProduccion(sObraIN, objBBDD));
            // The inputs are reassigned with their quotes doubled and then concatenated inside
            // '...' literals. A null input stays null, and C# concatenation turns it into an empty
            // literal ''.
            sObraIN = EscaparLiteral(sObraIN);
            sCapituloIN = EscaparLiteral(sCapituloIN);
            sDescompIN = EscaparLiteral(sDescompIN);

            // Time sheets: worker hours joined to Trabajador for a display name built from three
            // trimmed fields. ImporteTotal is PHorPrec * PHoras, for example 8 hours at 25 gives
            // 200. Rows with null hours or null price, or with another budget in PPres, are
            // dropped.
            string sConsultaPartes = " SELECT Partra.Pfech as Fecha, Partra.TraOrden as Trabajador, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, null as Proveedor, null as NomProv, Partra.Pcomen as Comentario, " +
                                     " Partra.PHoras as Horas, Partra.PHorPrec as ImporteHora, 0 as Descuento, (PHorPrec * PHoras) AS ImporteTotal " +
                                     " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                                     " WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' " +
                                     "AND PDes ='" + sDescompIN + "' " +
                                     " AND PDes IN (SELECT DISTINCT ParDesCod " +
                                     " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                     "AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                     "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '" + sPresupuesto + "'";

            // Supplier lines that have an article code. The display name is prrempr unless its
            // trimmed value is empty, in which case the three trimmed name fields are joined. The
            // discount is a percentage: 10 units at 20 with FCGLDto 5 gives 200 - (10*20*5)/100 =
            // 190. The join to ParUnit keeps only lines whose unit is a 'MAO' unit of the
            // production budget.
            string sConsultaSub = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                                 " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                                 " ('Alb: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, FCGLUni as Horas, FCGLPrec as ImporteHora, FCGLDto as Descuento, " +
                                 " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
                                 "FROM CosFaol " +
                                 " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                                 " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                                 " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                 " WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' " +
                                 " AND FCGLDes IN (SELECT DISTINCT ParDesCod " +
                                 " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                 " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                 " AND FCGLCap = '" + sCapituloIN + "' " +
                                 " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                                 " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                                 " AND FCGLCodUni != ' ' AND FCGLCodUni is not null";

            // Same source, joins and filters as the previous query, except that FCGLCodArt must be
            // blank or null. A CosFaol line therefore matches at most one of the two queries. Here
            // the base amount FCGLBasI is taken as a single unit (Horas 1, no discount), with a
            // "Fact:" comment instead of "Alb:".
            string sConsultaUndef = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                                    " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                                    " ('Fact: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, 1 as Horas, FCGLBasI as ImporteHora, 0 as Descuento, FCGLBasI as ImporteTotal " +
                                    " FROM CosFaol " +
                                    " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                                    " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                    " WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' " +
                                    " AND FCGLDes IN (SELECT DISTINCT ParDesCod " +
                                    " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND FCGLCap = '" + sCapituloIN + "' " +
                                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                                    " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                    " AND FCGLCodUni != ' ' AND FCGLCodUni is not null";

            // Expense entries from CosGiol with GILTip 'G'. Each entry becomes one unit priced at
            // GILImp, so ImporteHora and ImporteTotal both equal the amount.
            string sConsultaAuxiliares = "SELECT GILFech as Fecha, null as Trabajador, concat('Gasto: ', GiCont) as Nombre, null as Proveedor, null as NomProv, GilUCod as Comentario, " +
                                        "1 as Horas, GILImp as ImporteHora, 0 as Descuento, GilImp as ImporteTotal " +
                                        " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                        " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                        " WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
                                        " AND GilDes IN (SELECT DISTINCT ParDesCod " +
                                        " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' " +
                                        " AND GilUCod != ' ' AND GilUCod is not null";

            // Mirror of the expense query for GILTip 'I'. The amount is multiplied by -1, so an
            // income of 50 is loaded as ImporteHora -50 and ImporteTotal -50 and reduces the
            // total.
            string sConsultaAuxiliaresIng = "SELECT GILFech as Fecha, null as Trabajador, concat('Ingreso: ', GiCont) as Nombre, null as Proveedor, null as NomProv, GilUCod as Comentario, " +
                                        "1 as Horas, (GILImp * -1) as ImporteHora, 0 as Descuento, (GilImp * -1) as ImporteTotal " +
                                        " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                        " AND ParUnit.ParUniTip = 'MAO'AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                        " WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
                                        " AND GilDes IN (SELECT DISTINCT ParDesCod " +
                                        " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' " +
                                        " AND GilUCod != ' ' AND GilUCod is not null";

            // Transfer lines seen from the destination side (LIID columns, labelled 'Destino').
            // ParUnit.TPreCod must equal both the row's LIIDTPre and the production budget, so
            // only transfers into that budget match. ImporteTotal is LIArtPc * LIArtUni.
            string sConsultaIntart1 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Destino' as Nombre, null as Proveedor, null as NomProv, LIDUCod as Comentario, " +
                                      "LIArtUni as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni) as ImporteTotal " +
                                      " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                                      " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                      " WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCap = '" + sCapituloIN + "' " +
                                      " AND LIIDDCod IN (SELECT DISTINCT ParDesCod " +
                                      " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                      " AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null " +
                                      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                      " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL";

            // Same transfers seen from the origin side (LIIO columns, labelled 'Origen'). Units
            // and total are negated: 4 units at 15 give Horas -4, ImporteHora 15 and ImporteTotal
            // -60, which offsets the matching 'Destino' amount when both sides fall in the same
            // selection.
            string sConsultaIntart3 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Origen' as Nombre, null as Proveedor, null as NomProv, LIOUCod as Comentario, " +
                                      "(LIArtUni * -1) as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni * -1) as ImporteTotal " +
                                      " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                                      " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                      " WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCap = '" + sCapituloIN + "' " +
                                      " AND LIIODCod IN (SELECT DISTINCT ParDesCod " +
                                      " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresupuesto + "') " +
                                      " AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null " +
                                      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                      " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL ";

            // The loads run in this fixed order, so rows are grouped by source (time sheets,
            // supplier lines, invoice bases, expenses, income, destination and origin transfers)
            // and not sorted by date.
            objBBDD.CargarDataTable(objLineasCC, sConsultaPartes);
            objBBDD.CargarDataTable(objLineasCC, sConsultaSub);
            objBBDD.CargarDataTable(objLineasCC, sConsultaUndef);
            objBBDD.CargarDataTable(objLineasCC, sConsultaAuxiliares);
            objBBDD.CargarDataTable(objLineasCC, sConsultaAuxiliaresIng);
            objBBDD.CargarDataTable(objLineasCC, sConsultaIntart1);
            objBBDD.CargarDataTable(objLineasCC, sConsultaIntart3);

            // The table name is set only after all loads, so the caller can tell this table from
            // the "Maquinaria" one.
            objLineasCC.TableName = "ManoDeObra";

            return objLineasCC;
        }

        /// <summary>
        /// Returns the 'MAQ' cost lines of a whole work between the two dates, in a table named
        /// "Maquinaria". Unlike dtLineasTrabajo it takes no chapter or decomposition. Each query
        /// keeps rows whose chapter is null or does not start with '#'. The chapter must also be
        /// null, a single space, or listed in CAPITULO for the work and budget. The decomposition
        /// must be null, a single space, or listed in Descomp under the row's own chapter. The
        /// columns are Fecha, Inmovilizado, Descripcion, Comentario, Proveedor, Nombre,
        /// ImporteHora, Horas, Descuento and ImporteTotal.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // As in dtLineasTrabajo, all seven queries accumulate into this one table.
            DataTable objLineasCC = new DataTable();
            // The budget is looked up with the raw work code and then escaped. Only the work code
            // needs escaping here because there is no chapter or decomposition parameter.
            string sPresupuesto = EscaparLiteral(ObraPres.PresuProduccion(sObraIN, objBBDD));
            sObraIN = EscaparLiteral(sObraIN);

            // Fixed-asset time sheets joined to Inmovili for the description. ImporteTotal is
            // PIHorPrec * PIHoras, for example 3 hours at 40 gives 120. The Descomp subquery is
            // correlated on PartesI1.PICap, so a decomposition counts only under the chapter
            // recorded on the same row.
            string sConsultaPartes = " SELECT PartesI1.PIfech as Fecha, PartesI1.Inmcod as Inmovilizado, Inmovili.InmDes as Descripcion, " +
                                     " PartesI1.PIComen as Comentario, null as Proveedor, null as Nombre, PIHorPrec as ImporteHora, PIHoras as Horas, " +
                                     " 0 as Descuento, (PIHorPrec * PIHoras) AS ImporteTotal " +
                                     " FROM PartesI1 " +
                                     " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                                     " WHERE PIObra = '" + sObraIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' AND (PICap IS NULL OR PICap NOT LIKE '#%') " +
                                     " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                     "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL AND PIPres = '" + sPresupuesto + "'" +
                                       " AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                       " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Supplier lines with an article code and a 'MAQ' unit. The article code is reported
            // as Inmovilizado. The amount subtracts the percentage discount in the same way as the
            // 'MAO' query: 10 at 20 with 5 gives 190.
            string sConsultaSub = "SELECT FCGFec as Fecha, FCGLCodArt as Inmovilizado, concat('Alb: ', fcgnro) as Descripcion, FCGLCodUni as Comentario, " +
                                 " RePro.PrrCod as Proveedor, decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
                                 " FCGLPrec as ImporteHora, FCGLUni as Horas, FCGLDto as Descuento, " +
                                 " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
                                 "FROM CosFaol" +
                                 " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod)" +
                                 " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                                 " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                 " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'" +
                                 " AND FCGLCodUni != ' ' AND FCGLCodUni is not null" +
                                 " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                 " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                                 " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                 " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                 " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Complement of the previous query: FCGLCodArt must be blank or null, so each CosFaol
            // line falls into at most one of the two. Inmovilizado is a single space and
            // ImporteTotal is FCGLBasI, while Horas and ImporteHora keep the line's units and
            // price. Their product can therefore differ from ImporteTotal.
            string sConsultaUndef = "SELECT FCGFec as Fecha, ' ' as Inmovilizado, concat('Fact: ', fcgnro) as Descripcion, FCGLCodUni as Comentario, " +
                                    " RePro.PrrCod as Proveedor, decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, " +
                                    " FCGLPrec as ImporteHora, FCGLUni as Horas, 0 as Descuento, FCGLBasI as ImporteTotal " +
                                    "FROM CosFaol" +
                                    " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod)" +
                                    " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                                    " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                    " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' " +
                                    " AND FCGLCodUni != ' ' AND FCGLCodUni is not null" +
                                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                                    " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Expense entries (GILTip 'G') on 'MAQ' units, each loaded as one unit whose price and
            // total equal GILImp.
            string sConsultaAuxiliares = "SELECT GILFech as Fecha, ' ' as Inmovilizado, concat('Gasto: ', GiCont) as Descripcion, GilUCod as Comentario, " +
                                         " null as Proveedor, null as Nombre, GilImp as ImporteHora, 1 as Horas, 0 as Descuento, GILImp as ImporteTotal " +
                                        " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                        " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                        " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
                                        " AND GilUCod != ' ' AND GilUCod is not null " +
                                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%') AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                        " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Income entries (GILTip 'I') with the amount negated in both ImporteHora and
            // ImporteTotal, so they lower the net machinery cost.
            string sConsultaAuxiliaresIng = "SELECT GILFech as Fecha, ' ' as Inmovilizado, concat('Ingreso: ', GiCont) as Descripcion, GilUCod as Comentario, " +
                                            " null as Proveedor, null as Nombre, (GilImp * -1) as ImporteHora, 1 as Horas, 0 as Descuento, (GILImp * -1) as ImporteTotal " +
                                            " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                            " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
                                            " AND GilUCod != ' ' AND GilUCod is not null " +
                                            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                            " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%') AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                            " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Transfer destinations on 'MAQ' units whose destination budget matches the production
            // budget. The article moved is reported as Inmovilizado, and ImporteTotal is LIArtPc *
            // LIArtUni.
            string sConsultaIntart1 = "SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Destino' as Descripcion, LIDUCod as Comentario, " +
                                      " null as Proveedor, null as Nombre, LIArtPc as ImporteHora, LIArtUni as Horas, 0 as Descuento, (LIArtPc * LIArtUni) as ImporteTotal " +
                                      " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                                      " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                      " WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null " +
                                      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                      " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIDCap IS NULL OR LIIDCap NOT LIKE '#%') AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                      " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Transfer origins with Horas and ImporteTotal negated while ImporteHora stays
            // positive. For example 2 units at 30 load as Horas -2, ImporteHora 30 and
            // ImporteTotal -60.
            string sConsultaIntart3 = "SELECT LIIntFec as Fecha, LIArtCod as Inmovilizado, 'Origen' as Descripcion, LIOUCod as Comentario, " +
                                     " null as Proveedor, null as Nombre, LIArtPc as ImporteHora, (LIArtUni * -1) as Horas, 0 as Descuento, (LIArtPc * LIArtUni * -1) as ImporteTotal " +
                                     " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                                     " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                                     " WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null " +
                                     " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                     " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIOCap IS NULL OR LIIOCap NOT LIKE '#%') " +
                                     " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                     " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Same load order as dtLineasTrabajo, so the rows arrive grouped by source query.
            objBBDD.CargarDataTable(objLineasCC, sConsultaPartes);
            objBBDD.CargarDataTable(objLineasCC, sConsultaSub);
            objBBDD.CargarDataTable(objLineasCC, sConsultaUndef);
            objBBDD.CargarDataTable(objLineasCC, sConsultaAuxiliares);
            objBBDD.CargarDataTable(objLineasCC, sConsultaAuxiliaresIng);
            objBBDD.CargarDataTable(objLineasCC, sConsultaIntart1);
            objBBDD.CargarDataTable(objLineasCC, sConsultaIntart3);

            objLineasCC.TableName = "Maquinaria";

            return objLineasCC;
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a '...' SQL literal: A'B
        /// becomes A''B. A null input is returned as null rather than as an empty string.
        /// </summary>
        private static string EscaparLiteral(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        #endregion
    }
}
