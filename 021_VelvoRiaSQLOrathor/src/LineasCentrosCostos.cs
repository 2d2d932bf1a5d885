/*
 * Builds one DataTable of dated labour-cost lines for a single work code (obra) over a date range
 * by running seven SELECTs over different source tables and loading each result into the same
 * table. Both overloads first look up the obra's production budget, then escape the codes they
 * splice into SQL by doubling single quotes, and insert dates through TratarFecha. All seven
 * queries keep only cost centre 'OB'; the six non-timesheet queries also join ParUnit rows of type
 * 'MAO' in that budget. The first overload accepts any chapter the budget lists, while the second
 * is limited to one chapter code.
 */
using System;
using Zalvovex;
using System.Data;
using VelvoRia.SQLOrathor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using System.Data.OleDb;

namespace VelvoRia.SQLOrathor
{
    namespace ServiciosDeConsulta.AnalisisCostos
    {
        public partial class LineasCentrosCostos
        {
        
            #region dtLineasTrabajo
                       /// <summary>
                       /// Gathers lines for every chapter that CAPITULO lists for this obra and
                       /// budget, plus lines whose chapter is a single space. Chapters starting
                       /// with '#' are dropped in every query. The sources are ParTra, two CosFaol
                       /// queries, two CosGiol queries and two Intart1 queries.
                       /// </summary>
                       public static DataTable dtLineasTrabajo(
                        string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
                {
                    // Created empty, and all seven loads below are given this same instance.
                    DataTable dtCuerpo = new DataTable();

                    // The budget lookup receives the obra code as passed in, before escaping. The
                    // escaped forms below are only for splicing into quoted SQL literals.
                    string sPPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);
                    // From here sObraIN holds its SQL-literal form; for example O'1 becomes O''1.
                    // Only the quoted literals below use it.
                    sObraIN = EscaparLiteralSQL(sObraIN);
                    sPPresupuesto = EscaparLiteralSQL(sPPresupuesto);

                    // Timesheet rows from ParTra, joined to Trabajad to build the worker's name
                    // from three trimmed parts. Supplier columns are null and the discount is 0,
                    // so the total is just price times hours: 8 hours at 25 gives 200. PPres must
                    // equal the production budget. A decomposition code passes when it is a single
                    // space or is listed in Descomp for this obra, this row's own chapter and the
                    // budget.
                    string sSQL = " SELECT Partra.Pfech as Fecha, Partra.TraOrden as Trabajador," + 
                        " (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2) ) AS Nombre," + 
                        "  null as Proveedor, null as NomProv, Partra.Pcomen as Comentario, Partra.PHoras as Horas," +
                        " Partra.PHorPrec as ImporteHora, 0 as Descuento, (PHorPrec * PHoras) AS ImporteTotal " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                        " WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%'" +
                        " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +"AND"+ objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                        " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '"+sPPresupuesto+"'"+
                        " AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                        " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // CosFaol lines with a non-blank article code. FCGLDto is applied as a
                    // percentage: 10 units at 20 with 15 gives 200 − (200 × 15 / 100) = 170.
                    // decode uses the joined personal name when the trimmed company field matches
                    // the empty literal, and otherwise the company field. Comentario is 'Alb: '
                    // plus the trimmed number and the unit code.
                    string sSQL2 = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                              " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2) , prrempr) as NomProv, " +
                              " ('Alb: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, FCGLUni as Horas, FCGLPrec as ImporteHora, FCGLDto as Descuento, " +
                              " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal FROM CosFaol " +
                              " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                              " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "') " +
                              " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' " +
                              " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                              " AND FCGLCap NOT LIKE '#%' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                              " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni != ' ' AND FCGLCodUni is not null" +
                              " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // Uses the same CosFaol filters as sSQL2, but the article code must be a
                    // single space or null. Because the two conditions exclude each other, a line
                    // goes into one of the two queries and never both. The whole amount comes from
                    // FCGLBasI with Horas fixed at 1 and no discount, so Horas × ImporteHora still
                    // equals ImporteTotal: a base of 340 gives 1 × 340 = 340.
                    string sSQL3 = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                              " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                              " ('Fact: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, 1 as Horas, FCGLBasI as ImporteHora, 0 as Descuento, FCGLBasI as ImporteTotal " +
                              " FROM CosFaol " +
                              " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                              " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "') " +
                              " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                              " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                              " AND FCGLCap NOT LIKE '#%' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                              " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // CosGiol rows of type 'G' enter as positive amounts, with Horas set to 1 and
                    // Nombre set to 'Gasto: ' plus GiCont. The unit code must join a 'MAO' ParUnit
                    // row of the production budget.
                    string sSQL4 = "SELECT GILFech as Fecha, null as Trabajador, concat('Gasto: ', GiCont) as Nombre, null as Proveedor, null as NomProv," +
                              " GilUCod as Comentario, 1 as Horas, GILImp as ImporteHora, 0 as Descuento, GilImp as ImporteTotal" +
                              " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                              " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null " +
                              " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                              " AND GILImp IS NOT NULL AND GILCap  NOT LIKE '#%'" +
                              " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // Takes CosGiol rows of type 'I' through the same filters as sSQL4, but
                    // negates the amount in both price and total. An income of 50 therefore
                    // appears as −50 and lowers any sum taken over ImporteTotal.
                    string sSQL5 = "SELECT GILFech as Fecha, null as Trabajador, concat('Ingreso: ', GiCont) as Nombre, null as Proveedor, null as NomProv," +
                              " GilUCod as Comentario, 1 as Horas, (GILImp * -1) as ImporteHora, 0 as Descuento, (GilImp * -1) as ImporteTotal" +
                              " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                              " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null " +
                              " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                              " AND GILImp IS NOT NULL AND GILCap  NOT LIKE '#%'" +
                              " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // Intart1 transfers seen from the destination side, where LIIDObr is this
                    // obra. The ParUnit join requires the row's own budget LIIDTPre and the
                    // production budget to both equal TPreCod, so transfers recorded under another
                    // budget are left out. Units and total stay positive.
                    string sSQL6 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Destino' as Nombre, null as Proveedor, null as NomProv, LIDUCod as Comentario," +
                              " LIArtUni as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni) as ImporteTotal" +
                              " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                              " WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null" +
                              " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                              " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%'" +
                              " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                    // The origin side of the same transfers, where LIIOObr is this obra. The units
                    // are negated: 4 units at 25 give Horas −4 and ImporteTotal −100. When the
                    // origin and destination are the same obra and both sides pass their filters,
                    // this row and its sSQL6 row sum to zero.
                    string sSQL7 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Origen' as Nombre, null as Proveedor, null as NomProv, LIOUCod as Comentario," +
                              " (LIArtUni * -1) as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni * -1) as ImporteTotal" +
                              " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                              " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                              " WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null" +
                              " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)+
                              " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'" +
                              " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPPresupuesto + "'))" +
                              " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";   

                    // Every query aliases the same ten columns in the same order: Fecha,
                    // Trabajador, Nombre, Proveedor, NomProv, Comentario, Horas, ImporteHora,
                    // Descuento and ImporteTotal. This call order sets the row order: timesheets,
                    // delivery notes, invoices, expenses, incomes, destinations, origins.
                    objBBDD.CargarDataTable(dtCuerpo, sSQL);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL2);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL3);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL4);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL5);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL6);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL7);

                    // The name is set only after all loads, so every caller receives the table
                    // named "ManoDeObra".
                    dtCuerpo.TableName = "ManoDeObra";
                
                    return dtCuerpo;
                }

                 /// <summary>
                 /// Uses the same seven sources, but each query matches its chapter column exactly
                 /// against sCapituloIN. This replaces both the CAPITULO subquery and the '#'
                 /// prefix test, so the chapter is not checked against CAPITULO here. The two
                 /// CosFaol queries build Comentario from FCGLConc rather than the unit code.
                 /// </summary>
                 public static DataTable dtLineasTrabajo(
                        string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
                {
                DataTable dtCuerpo = new DataTable();

                string sPPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);
                sObraIN = EscaparLiteralSQL(sObraIN);
                // The chapter is escaped too, because it is spliced as a quoted literal into all
                // seven queries.
                sCapituloIN = EscaparLiteralSQL(sCapituloIN);
                sPPresupuesto = EscaparLiteralSQL(sPPresupuesto);

                // PCap must equal the requested chapter. The Descomp subquery still correlates on
                // the row's PCap, which now always equals that chapter.
                string sSQL = " SELECT Partra.Pfech as Fecha, Partra.TraOrden as Trabajador," + 
                    " (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, null as Proveedor, null as NomProv, Partra.Pcomen as Comentario," + 
                    " Partra.PHoras as Horas," +
                    " Partra.PHorPrec as ImporteHora, 0 as Descuento, (PHorPrec * PHoras) AS ImporteTotal " +
                    " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                    " WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "'" +
                    " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +"AND"+ objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                    " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '"+sPPresupuesto+"'"+
                    " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Applies the same percentage-discount total as the first overload: 5 units at 40
                // with 10 gives 200 − 20 = 180. The article code must be non-blank, and the
                // comment ends with FCGLConc.
                string sSQL2 = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                          " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                          " ('Alb: ' || trim(fcgnro) || ' - ' || FCGLConc) as Comentario, FCGLUni as Horas, FCGLPrec as ImporteHora, FCGLDto as Descuento, " +
                          " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal FROM CosFaol " +
                          " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                          " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "') " +
                          " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                          " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                          " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                          " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Covers the counterpart CosFaol lines whose article code is a single space or
                // null, priced whole from FCGLBasI with Horas fixed at 1.
                string sSQL3 = "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                          " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                          " ('Fact: ' || trim(fcgnro) || ' - ' || FCGLConc) as Comentario, 1 as Horas, FCGLBasI as ImporteHora, 0 as Descuento, FCGLBasI as ImporteTotal " +
                          " FROM CosFaol " +
                          " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                          " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "') " +
                          " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                          " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                          " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Takes CosGiol expense rows ('G') of the requested chapter as positive amounts.
                // The Descomp check correlates on GILCap.
                string sSQL4 = "SELECT GILFech as Fecha, null as Trabajador, concat('Gasto: ', GiCont) as Nombre, null as Proveedor, null as NomProv," +
                          " GilUCod as Comentario, 1 as Horas, GILImp as ImporteHora, 0 as Descuento, GilImp as ImporteTotal" +
                          " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                          " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND GilUCod != ' ' AND GilUCod is not null " +
                          " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Takes CosGiol income rows ('I') of the requested chapter with the amount
                // negated, so 50 becomes −50.
                string sSQL5 = "SELECT GILFech as Fecha, null as Trabajador, concat('Ingreso: ', GiCont) as Nombre, null as Proveedor, null as NomProv," +
                          " GilUCod as Comentario, 1 as Horas, (GILImp * -1) as ImporteHora, 0 as Descuento, (GilImp * -1) as ImporteTotal" +
                          " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                          " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND GilUCod != ' ' AND GilUCod is not null " +
                          " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Takes destination-side Intart1 rows whose LIIDCap equals the chapter. The
                // chapter literal's closing quote opens the next string fragment.
                string sSQL6 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Destino' as Nombre, null as Proveedor, null as NomProv, LIDUCod as Comentario," +
                          " LIArtUni as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni) as ImporteTotal" +
                          " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                          " WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null " +
                          " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN +
                          "' AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))";

                // Takes origin-side Intart1 rows whose LIIOCap equals the chapter, with units and
                // total negated as in the first overload: 3 units at 10 give −3 and −30.
                string sSQL7 = "SELECT LIIntFec as Fecha, null as Trabajador, 'Origen' as Nombre, null as Proveedor, null as NomProv, LIOUCod as Comentario," +
                          " (LIArtUni * -1) as Horas, LIArtPc as ImporteHora, 0 as Descuento, (LIArtPc * LIArtUni * -1) as ImporteTotal" +
                          " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                          " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPPresupuesto + "')" +
                          " WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null " +
                          " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN +
                          "' AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPPresupuesto + "'))"; 

                    // The loads run in the same order as in the first overload, so both overloads
                    // return rows grouped by source in the same sequence.
                    objBBDD.CargarDataTable(dtCuerpo, sSQL);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL2);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL3);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL4);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL5);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL6);
                    objBBDD.CargarDataTable(dtCuerpo, sSQL7);

                    dtCuerpo.TableName = "ManoDeObra";
                
                    return dtCuerpo;
                }

                /// <summary>
                /// Escapes a value for use inside a single-quoted SQL literal by doubling each
                /// apostrophe, so "a'b" becomes "a''b". Both public methods apply it to every code
                /// they splice into their queries.
                /// </summary>
                private static string EscaparLiteralSQL(string sValor)
                {
                    // A null value is returned as null instead of throwing.
                    return sValor == null ? null : sValor.Replace("'", "''");
                }
            #endregion
       
        }
    }

}
