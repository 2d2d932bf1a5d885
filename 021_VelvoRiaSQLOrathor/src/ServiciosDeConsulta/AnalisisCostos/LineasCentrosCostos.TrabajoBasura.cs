/*
 * Gathers the cost lines of one works code between two dates that are booked to cost centre 'OB'
 * and belong to its production budget. The first public method gathers work parts; the second
 * gathers asset parts. Both also gather supplier invoice lines, expenses, incomes and internal
 * transfers, and for these the ParUnit join limits units to type 'MAO' in the first method and
 * 'MAQ' in the second. Each public method looks up the budget with ObraPres.PresuProduccion,
 * escapes its text inputs with sEscaparComillas, builds seven SELECT strings that share one column
 * alias list and order, and loads them into one DataTable that it names and returns. Incomes and
 * the origin side of transfers are negated so they reduce totals. The first method narrows to one
 * chapter, while the second keeps only lines whose chapter and breakdown code are blank or not
 * found in CAPITULO and Descomp.
 */
using System;
using System.Data; //Necesario incorporarlo para poder crear tablas en memoria
using Zalvovex.BasesDatos; //Necesario incorporarlo para acceder a la clase del layer Zalvovex.BasesDatos.BBDD
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        /// <summary>
        /// Returns a table named ManoDeObra with the lines of one chapter of the works between the
        /// two dates, all limited to the production budget; passing "Sin Capitulo" selects lines
        /// stored with a blank chapter. Rows come from seven queries in a fixed order: work parts,
        /// invoice lines with an article code, invoice lines without one, expenses, incomes,
        /// transfer destinations and transfer origins. Every query keeps only cost centre 'OB' rows
        /// whose breakdown code is null or a single space.
        /// </summary>
        public static DataTable dtLineasTrabajoBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BasesDatos .BBDD objBBDD)
        {
            // Created empty and shared by all seven loads below, so every query must keep the same
            // ten column aliases in the same order.
            DataTable objDataTableLineas = new DataTable();
            //********************************** PARTES DE TRABAJO **********************************
            string sPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The caller's label for lines without a chapter is swapped for the single space the
            // tables store, so the chapter filters below match those rows; a null chapter throws
            // here, before any query runs.
            if (sCapituloIN.Equals("Sin Capitulo"))
            {
                sCapituloIN = " "; //Cuando no hay capitulo grabamos " "
            }

            // Escaping happens only after PresuProduccion has received the raw works code; from
            // here on the values are used solely inside quoted SQL literals, where a value such as
            // A'B must become A''B to stay one literal.
            sObraIN = sEscaparComillas(sObraIN);
            // The chapter is escaped after the "Sin Capitulo" check, so that check compares the
            // caller's exact text.
            sCapituloIN = sEscaparComillas(sCapituloIN);
            // The budget code is escaped too, because every query below splices it into a quoted
            // literal the same way.
            sPresupuesto = sEscaparComillas(sPresupuesto);

            // Work parts joined to the worker to build Nombre from three trimmed name fields
            // separated by spaces; the total is rate times hours, so 8 hours at 20 gives 160.
            // Supplier columns are null and the discount is 0 so the row shape matches the invoice
            // queries. Unlike the other six, this query checks the budget through its own PPres
            // column rather than a ParUnit join.
            string sSQLPartesTrabajo = " SELECT "
                                 + "Partra.Pfech as Fecha,"
                                 + "Partra.TraOrden as Trabajador, "
                                 + "(TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, " 
                                 + "null as Proveedor, "
                                 + "null as NomProv, "
                                 + "Partra.Pcomen as Comentario, "
                                 + "Partra.PHoras as Horas,"
                                 + "Partra.PHorPrec as ImporteHora,"
                                 + "0 as Descuento, "
                                 + "(PHorPrec * PHoras) AS ImporteTotal "
                                 + " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE "
                                 + "PObra = '" + sObraIN
                                 + "' AND TRIM(Partra.PCenCos) = 'OB' "
                                 + "AND PCap = '" + sCapituloIN
                                 + "' "
                                 + " AND (PDes IS NULL OR PDes = ' ') AND PFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND"
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL "
                                 + " AND PPres = '" + sPresupuesto
                                 + "'";

            //********************************** FACTURAS - LINEAS DE ALBARANES **********************************
            string sSQLFacturasLinAlbaran = "SELECT "
                               + "FCGFec as Fecha,"
                               + "null as Trabajador, "
                               + "null as Nombre, "
                               + "RePro.PrrCod as Proveedor, "
                               + "decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, "
                               + "('Alb: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario,"
                               + "FCGLUni as Horas,"
                               + "FCGLPrec as ImporteHora,"
                               + "FCGLDto as Descuento, "
                               + "((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal"
                               + " FROM "
                               + "CosFaol "
                               + " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                               + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                               + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                               + " WHERE FCGLObr = '" + sObraIN
                               + "' "
                               + " AND FCGLCosto = 'OB' "
                               + " AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN "
                               + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                               + objBBDD.SQL.TratarFecha(objDateTimeFin)
                               + " AND FCGLCap = '" + sCapituloIN + "'"
                               + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL "
                               + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni != ' ' AND FCGLCodUni is not null";

            //********************************** FACTURAS - LINEAS NO DE ALBARANES **********************************
            string sSQLFacturasLinNoAlbaran = "SELECT "
                              + "FCGFec as Fecha,"
                              + "null as Trabajador, "
                              + "null as Nombre, "
                              + "RePro.PrrCod as Proveedor, "
                              + "decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, "
                              + "('Fact: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario,"
                              + "1 as Horas,"
                              + "FCGLBasI as ImporteHora,"
                              + "0 as Descuento,"
                              + "FCGLBasI as ImporteTotal"
                              + " FROM "
                              + "CosFaol "
                              + " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                              + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                              + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                              + " WHERE FCGLObr = '" + sObraIN
                              + "' "
                              + " AND FCGLCosto = 'OB' AND FCGLCodUni != ' ' AND FCGLCodUni is not null"
                              + " AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN "
                              + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                              + objBBDD.SQL.TratarFecha(objDateTimeFin)
                              + " AND FCGLCap = '" + sCapituloIN + "'"
                              + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL "
                              + " AND FCGLPrec IS NOT NULL ";

            //********************************** GASTOS Y INGRESOS **********************************
            string sSQLGastos = "SELECT "
                                 + "GILFech as Fecha, "
                                 + "null as Trabajador, "
                                 + "concat('Gasto: ', GiCont) as Nombre, "
                                 + "null as Proveedor, "
                                 + "null as NomProv, "
                                 + "GilUCod as Comentario, "
                                 + "1 as Horas, "
                                 + "GILImp as ImporteHora,"
                                 + "0 as Descuento, "
                                 + "GilImp as ImporteTotal"
                                 + " FROM "
                                 + "CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr "
                                 + " AND ParUnit.ParUniCod = CosGiol.GilUCod "
                                 + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE GILObr = '" + sObraIN
                                 + "' "
                                 + "AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null AND (GilDes IS NULL OR GilDes = ' ') "
                                 + "AND GILFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILImp IS NOT NULL "
                                 + " AND GILCap = '" + sCapituloIN
                                 + "'";

            // Mirrors the expense query for rows with GILTip 'I' and multiplies the amount by -1
            // so incomes lower the total: an income of 100 contributes -100 to both ImporteHora
            // and ImporteTotal. Both queries join ParUnit on works and unit code, so only 'MAO'
            // units of the production budget are kept.
            string sSQLIngresos = "SELECT "
                                 + "GILFech as Fecha, "
                                 + "null as Trabajador, "
                                 + "concat('Ingreso: ', GiCont) as Nombre, "
                                 + "null as Proveedor, "
                                 + "null as NomProv, "
                                 + "GilUCod as Comentario, "
                                 + "1 as Horas, "
                                 + "(GILImp * -1) as ImporteHora,"
                                 + "0 as Descuento, "
                                 + "(GilImp * -1) as ImporteTotal"
                                 + " FROM "
                                 + "CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr "
                                 + " AND ParUnit.ParUniCod = CosGiol.GilUCod "
                                 + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE GILObr = '" + sObraIN
                                 + "' "
                                 + "AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null AND (GilDes IS NULL OR GilDes = ' ') "
                                 + "AND GILFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILImp IS NOT NULL "
                                 + " AND GILCap = '" + sCapituloIN
                                 + "' ";

            //********************************** INTERNOS **********************************
            string sSQLInternosD = "SELECT "
                                 + "LIIntFec as Fecha, "
                                 + "null as Trabajador, "
                                 + "'Destino' as Nombre, "
                                 + "null as Proveedor, "
                                 + "null as NomProv, "
                                 + "LIDUCod as Comentario,"
                                 + "LIArtUni as Horas,"
                                 + "LIArtPc as ImporteHora,"
                                 + "0 as Descuento,"
                                 + "(LIArtPc * LIArtUni) as ImporteTotal"
                                 + " FROM "
                                 + "Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr "
                                 + " AND ParUnit.ParUniCod = Intart1.LIDUCod "
                                 + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE LIIDObr = '" + sObraIN
                                 + "' "
                                 + "AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null AND (LIIDDCod IS NULL OR LIIDDCod = ' ') "
                                 + "AND LIIntFec BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL "
                                 + " AND LIIDCap = '" + sCapituloIN
                                 + "'";

            // Origin side of internal transfers: the same Intart1 rows are matched through the
            // origin works, unit, budget, cost centre and chapter columns, and units and total are
            // negated. Three units at 4 give Horas -3 and ImporteTotal -12, while the destination
            // query gives +3 and +12, so a transfer whose two sides both match these filters nets
            // to zero.
            string sSQLInternosO = "SELECT "
                                 + "LIIntFec as Fecha, "
                                 + "null as Trabajador, "
                                 + "'Origen' as Nombre, "
                                 + "null as Proveedor, "
                                 + "null as NomProv, "
                                 + "LIOUCod as Comentario,"
                                 + "(LIArtUni * -1) as Horas,"
                                 + "LIArtPc as ImporteHora,"
                                 + "0 as Descuento,"
                                 + "(LIArtPc * LIArtUni * -1) as ImporteTotal"
                                 + " FROM "
                                 + "Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr "
                                 + " AND ParUnit.ParUniCod = Intart1.LIOUCod "
                                 + " AND ParUnit.ParUniTip = 'MAO'  "
                                 + " AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE LIIOObr = '" + sObraIN
                                 + "' "
                                 + "AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null AND (LIIODCod IS NULL OR LIIODCod = ' ') "
                                 + "AND LIIntFec BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL "
                                 + "AND LIIOCap = '" + sCapituloIN + "'";

            // Loads run in the order the queries are built, each into the same table.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLPartesTrabajo);
            // Invoice lines with an article code, labelled 'Alb: ' plus the trimmed invoice number
            // and the unit code; NomProv is chosen by decode between the company field and a name
            // built from three trimmed name fields. The total applies a percentage discount: 10
            // units at 5 with 20 off gives 50 - 50*20/100 = 40.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLFacturasLinAlbaran);
            // Invoice lines with a blank or null article code, labelled 'Fact: '; quantity is
            // fixed at 1, both price and total are the taxable base FCGLBasI, and the discount is
            // 0. The article code test is the exact opposite of the previous query's, so no
            // invoice line is loaded by both.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLFacturasLinNoAlbaran);
            // Expenses are CosGiol rows with GILTip 'G', taken at face value with quantity 1;
            // Nombre carries 'Gasto: ' plus GiCont, and Comentario carries the unit code.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLGastos);
            objBBDD.CargarDataTable(objDataTableLineas, sSQLIngresos);
            // Transfer destinations: Intart1 is joined to ParUnit through the destination works,
            // unit and budget columns, and ParUnit.TPreCod must equal both the row's own budget
            // and the production budget; the total is price times units.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLInternosD);
            objBBDD.CargarDataTable(objDataTableLineas, sSQLInternosO);
            
            // The name tells consumers which family of lines the table holds; the second method
            // uses Maquinaria.
            objDataTableLineas.TableName = "ManoDeObra";

            return objDataTableLineas;
        }// dtLineasTrabajoBasura

        /// <summary>
        /// Returns a table named Maquinaria for the works between the two dates and takes no
        /// chapter. It keeps only lines whose chapter is null, blank or not a CapCod of CAPITULO
        /// for this works and budget, and whose breakdown code is null, blank or not a ParDesCod of
        /// Descomp for that works, the line's own chapter and the budget. Sources and load order
        /// match the first method, but ParUnit joins use unit type 'MAQ'.
        /// </summary>
        public static DataTable dtLineasMaquinariaBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BasesDatos .BBDD objBBDD)
        {
            // Shared by all seven loads; its columns are Fecha, Inmovilizado, Descripcion,
            // Comentario, Proveedor, Nombre, ImporteHora, Horas, Descuento, ImporteTotal, so
            // ImporteHora comes before Horas, unlike the first method's table.
            DataTable objDataTableLineas = new DataTable();

            //********************************** PARTES DE INMOVILIZADOS **********************************
            string sPresupuesto = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Escaped after PresuProduccion, as in the first method; here the escaped works and
            // budget codes also go into every CAPITULO and Descomp subquery.
            sObraIN = sEscaparComillas(sObraIN);
            sPresupuesto = sEscaparComillas(sPresupuesto);
            
            // Asset parts are joined to Inmovili for the description, and the total is hourly
            // price times hours; the budget is checked through PIPres rather than ParUnit. The
            // Descomp subquery is correlated on PartesI1.PICap, so a breakdown code counts as
            // known only under the line's own chapter, and a code that is valid only under another
            // chapter still lets the row through.
            string sSQLPartesInmovi = " SELECT "
                                 + "PartesI1.PIfech as Fecha , "
                                 + "PartesI1.Inmcod as Inmovilizado, "
                                 + "Inmovili.InmDes as Descripcion, "
                                 + "PartesI1.PIComen as Comentario, "
                                 + "null as Proveedor, "
                                 + "null as Nombre, "
                                 + "PIHorPrec as ImporteHora, "
                                 + "PIHoras as Horas, "
                                 + "0 as Descuento, "
                                 + "(PIHorPrec * PIHoras) AS ImporteTotal"
                                 + " FROM "
                                 + "PartesI1 "
                                 + " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                                 + "WHERE PIObra = '" + sObraIN
                                 + "' AND TRIM(PartesI1.PICenCos) = 'OB' "
                                 + " AND PIFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND"
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL "
                                 + " AND PIPres = '" + sPresupuesto
                                 + "' AND (PICap IS NULL OR PICap = ' ' OR PICap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "'))"
                                 + " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
  
            //********************************** FACTURAS - LINEAS DE ALBARANES **********************************
            string sSQLFacturasLinAlbaran = "SELECT "
                               + "FCGFec as Fecha, "
                               + "FCGLCodArt as Inmovilizado, "
                               + "concat('Alb: ', fcgnro) as Descripcion, "
                               + "FCGLCodUni as Comentario, "
                               + "RePro.PrrCod as Proveedor, "
                               + "decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, "
                               + "FCGLPrec as ImporteHora, "
                               + "FCGLUni as Horas, "
                               + "FCGLDto as Descuento, "
                               + "((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal"
                               + " FROM "
                               + "CosFaol "
                               + " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                               + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                               + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                               + " WHERE FCGLObr = '" + sObraIN
                               + "' AND FCGLCosto = 'OB' "
                               + " AND FCGLCodUni != ' ' AND FCGLCodUni is not null AND "
                               + " FCGFec BETWEEN "
                               + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                               + objBBDD.SQL.TratarFecha(objDateTimeFin)
                               + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL "
                               + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            //********************************** FACTURAS - LINEAS NO DE ALBARANES **********************************
            string sSQLFacturasLinNoAlbaran = "SELECT "
                              + "FCGFec as Fecha, "
                              + "' ' as Inmovilizado, "
                              + "concat('Fact: ', fcgnro) as Descripcion, "
                              + "FCGLCodUni as Comentario, "
                              + "RePro.PrrCod as Proveedor, "
                              + "decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Nombre, "
                              + "FCGLPrec as ImporteHora, "
                              + "FCGLUni as Horas, "
                              + "0 as Descuento, "
                              + "FCGLBasI as ImporteTotal"
                              + " FROM "
                              + "CosFaol "
                              + " INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                              + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                              + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                              + " WHERE FCGLObr = '" + sObraIN
                              + "' AND FCGLCosto = 'OB' "
                              + " AND FCGLCodUni != ' ' AND FCGLCodUni is not null AND FCGFec BETWEEN "
                              + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                              + objBBDD.SQL.TratarFecha(objDateTimeFin)
                              + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) "
                              + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            //********************************** GASTOS Y INGRESOS **********************************
            string sSQLGastos = "SELECT "
                                 + "GILFech as Fecha, "
                                 + "' ' as Inmovilizado, "
                                 + "concat('Gasto: ', GiCont) as Descripcion, "
                                 + "GilUCod as Comentario, "
                                 + "null as Proveedor, "
                                 + "null as Nombre, "
                                 + "GilImp as ImporteHora, "
                                 + "1 as Horas, "
                                 + "0 as Descuento, "
                                 + "GILImp as ImporteTotal"
                                 + " FROM "
                                 + "CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr "
                                 + " AND ParUnit.ParUniCod = CosGiol.GilUCod "
                                 + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE GILObr = '" + sObraIN
                                 + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null AND GILFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILImp IS NOT NULL "
                                 + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Incomes (GILTip 'I') are negated as in the first method, so 100 becomes -100. Here
            // neither expenses nor incomes require a blank breakdown code, because the Descomp
            // test takes that place.
            string sSQLIngresos = "SELECT "
                                 + "GILFech as Fecha, "
                                 + "' ' as Inmovilizado, "
                                 + "concat('Ingreso: ', GiCont) as Descripcion, "
                                 + "GilUCod as Comentario, "
                                 + "null as Proveedor, "
                                 + "null as Nombre, "
                                 + "(GilImp * -1) as ImporteHora, "
                                 + "1 as Horas, "
                                 + "0 as Descuento, "
                                 + "(GILImp * -1) as ImporteTotal"
                                 + " FROM "
                                 + "CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr "
                                 + " AND ParUnit.ParUniCod = CosGiol.GilUCod "
                                 + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE GILObr = '" + sObraIN
                                 + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null "
                                 + "AND GILFech BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILImp IS NOT NULL "
                                 + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" +sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            //********************************** INTERNOS **********************************
            string sSQLInternosD = "SELECT "
                                 + "LIIntFec as Fecha, "
                                 + "LIArtCod as Inmovilizado, "
                                 + "'Destino' as Descripcion, "
                                 + "LIDUCod as Comentario, "
                                 + "null as Proveedor, "
                                 + "null as Nombre, "
                                 + "LIArtPc as ImporteHora, "
                                 + "LIArtUni as Horas, "
                                 + "0 as Descuento, "
                                 + "(LIArtPc * LIArtUni) as ImporteTotal"
                                 + " FROM "
                                 + "Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr "
                                 + " AND ParUnit.ParUniCod = Intart1.LIDUCod "
                                 + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE LIIDObr = '" + sObraIN
                                 + "' AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod is not null "
                                 + "AND LIIntFec BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL "
                                 + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Origin side, negating units and total as in the first method; LIArtCod fills
            // Inmovilizado on both transfer sides, so the origin and destination rows of one
            // transfer show the same article.
            string sSQLInternosO = "SELECT "
                                 + "LIIntFec as Fecha, "
                                 + "LIArtCod as Inmovilizado, "
                                 + "'Origen' as Descripcion, "
                                 + "LIOUCod as Comentario, "
                                 + "null as Proveedor, "
                                 + "null as Nombre, "
                                 + "LIArtPc as ImporteHora, "
                                 + "(LIArtUni * -1) as Horas, "
                                 + "0 as Descuento, "
                                 + "(LIArtPc * LIArtUni * -1) as ImporteTotal"
                                 + " FROM "
                                 + "Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr "
                                 + " AND ParUnit.ParUniCod = Intart1.LIOUCod "
                                 + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresupuesto + "') "
                                 + " WHERE LIIOObr = '" + sObraIN
                                 + "' AND LIIOCost = 'OB' AND LIOUCod != ' ' AND LIOUCod is not null "
                                 + "AND LIIntFec BETWEEN "
                                 + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                                 + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL "
                                 + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresupuesto + "')) AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";

            // Same load order as the first method: parts, invoice lines with and without article
            // code, expenses, incomes, transfer destinations, transfer origins.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLPartesInmovi);
            // These invoice lines differ from the first method: the article code goes to
            // Inmovilizado, 'Alb: ' with the untrimmed invoice number goes to Descripcion, and the
            // unit code goes to Comentario. The discounted total works as before, so 10 at 5 with
            // 20 off gives 40.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLFacturasLinAlbaran);
            // Invoice lines without an article code show a blank Inmovilizado and keep the raw
            // price and quantity, but their total is the taxable base FCGLBasI, so ImporteHora
            // times Horas need not equal ImporteTotal here.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLFacturasLinNoAlbaran);
            // Expenses keep quantity 1 and use the amount as both price and total.
            objBBDD.CargarDataTable(objDataTableLineas, sSQLGastos);
            objBBDD.CargarDataTable(objDataTableLineas, sSQLIngresos);
            objBBDD.CargarDataTable(objDataTableLineas, sSQLInternosD);
            objBBDD.CargarDataTable(objDataTableLineas, sSQLInternosO);

            // Set after loading, as in the first method, so consumers can tell this table from
            // ManoDeObra.
            objDataTableLineas.TableName = "Maquinaria";

            return objDataTableLineas;
        }//dtLineasMaquinariaBasura

        //Duplica las comillas simples para poder incluir el valor como literal SQL
        private static string sEscaparComillas(string sValorIN)
        {
            // A null value passes through unchanged, so a null budget from PresuProduccion raises
            // no exception here; C# string concatenation then puts nothing between the quotes of
            // the literal.
            if (sValorIN == null)
            {
                return null;
            }
            // Every single quote is doubled, so A'B becomes A''B and stays one SQL string literal;
            // a value without quotes comes back with the same text.
            return sValorIN.Replace("'", "''");
        }//sEscaparComillas
    }//LineasCentrosCostos
}//VelvoRia
