/*
 * Builds DataTables of cost lines for one work code and a date range, in two families. The three
 * dtLineasSubcontrata overloads query SUBCOFAL, narrowing by chapter and then decomposition as
 * more arguments are given. They walk the sorted rows once to fill UdFacAnt and UdFactura from the
 * previous row of the same group, and return a table named "Subcontratas". dtLineasTrabajoBasura
 * runs seven queries over ParTra, CosFaol, CosGiol and Intart1 for cost centre 'OB', all giving
 * the same column aliases, against one table named "ManoDeObra". Every method passes its text
 * arguments through TextoSQL before placing them in SQL, and the methods that check against the
 * budget first get its code from ObraPres.PresuProduccion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZALVOVEXBaseDatos = Zalvovex.BasesDatos;
using SQLOrathorTablas = VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// LineasCentrosCostos es una clase con funciones estáticas
    /// para el manejo de Tablas "Lineas" de diferente Tipo (CosFaol, SubCofal, CosGiol, Intart1, ParTra)
    /// </summary>
    public partial class LineasCentrosCostos
    {
                       
        #region Detalle Subcontrata
        /// <summary>
        /// Returns subcontract lines of the work in the date range whose chapter and decomposition
        /// are blank or belong to the work's production budget; lines with FSGLBASI equal to 0 are
        /// left out.
        /// </summary>
        public static DataTable dtLineasSubcontrata(String sObraIN,
                                                                DateTime objDateTimeInicio,
                                                                DateTime objDateTimeFin,
                                                                ZALVOVEXBaseDatos.BBDD objBBDD)
        {
            // CargarDataTable fills this table from the SELECT, so the loop below reads columns by
            // their aliases (Contrato, UdOrigen, UdFacAnt and so on), not by the SUBCOFAL column
            // names.
            DataTable objRes = new DataTable();
            // The budget code is looked up with the work code as received, before the next line
            // replaces sObraIN with its TextoSQL form; both values then go into the query text.
            String sPresupuesto = TextoSQL(SQLOrathorTablas.ObraPres.PresuProduccion(sObraIN, objBBDD));
            sObraIN = TextoSQL(sObraIN);
            //Cargamos la Cabecera
            String sCabecera = "SELECT FSTIPOSUBC AS Naturaleza, SUBCOCOD as Contrato, PRRCOD as Proveedor, " +
                                "Decode(FSGTIP,'F','Factura','A','Albarán') as TipoFact, " +
                                " FSGFEC as Fecha , FSGNRO as NroFact, FSGLUNI as UdOrigen, 0 as UdFacAnt, 0 as UdFactura, " +
                                "FSGLVPRE as Precio, FSGLDTO as Dto, FSGLBASI as Importe, " +
                                "FSCAPCOD as Capitulo, FSPARDESCOD as Descomp ";
            // The SELECT returns UdFacAnt and UdFactura as 0 placeholders, and Decode turns FSGTIP
            // 'F' into Factura and 'A' into Albarán, with NULL for other values. A chapter passes
            // when it is NULL, a single space, or listed in CAPITULO for this work and budget. A
            // decomposition passes the same way against Descomp, which must also match the row's
            // own FSCAPCOD. The ORDER BY keeps each Contrato/Proveedor/Capitulo/Descomp/Naturaleza
            // group in consecutive rows, sorted by date, and the loop below depends on that.
            String sSQLSelect = sCabecera + " FROM SUBCOFAL WHERE ObrCod = '" +
                                    sObraIN + "' " +
                                    "AND FSGLBASI != 0 AND FSGFEC BETWEEN " +
                                           objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND (FSCAPCOD IS NULL OR FSCAPCOD = ' ' OR FSCAPCOD in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                "AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ' OR FSPARDESCOD in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                "AND Descomp.CapCod = SubCofal.FSCAPCOD AND Descomp.TPreCod = '" + sPresupuesto + "'))" +
                                " ORDER BY SUBCOCOD, PRRCOD, OBRCOD, FSCAPCOD, FSPARDESCOD, FSTIPOSUBC, FSGFEC";

            objBBDD.CargarDataTable(objRes, sSQLSelect);
            // One pass that compares each row only with the row directly above it, so the result
            // depends on the sort order set by the query.
            for (int x = 0; x < objRes.Rows.Count; x++)
            {
                // Row 0 has no predecessor, so nothing is subtracted from it.
                if (x == 0)
                {
                    objRes.Rows[x]["UdFacAnt"] = 0; //Es la primera
                }
                else
                {
                        // All five keys are compared as strings. When any key differs, the row
                        // starts a new group, UdFacAnt keeps the 0 from the SELECT, and UdFactura
                        // equals UdOrigen.
                        if (objRes.Rows[x - 1]["Contrato"].ToString().Equals( objRes.Rows[x]["Contrato"].ToString())
                        && objRes.Rows[x - 1]["Proveedor"].ToString().Equals(objRes.Rows[x]["Proveedor"].ToString())
                        && objRes.Rows[x - 1]["Capitulo"].ToString().Equals(objRes.Rows[x]["Capitulo"].ToString())
                        && objRes.Rows[x - 1]["Descomp"].ToString().Equals(objRes.Rows[x]["Descomp"].ToString())
                        && objRes.Rows[x - 1]["Naturaleza"].ToString().Equals(objRes.Rows[x]["Naturaleza"].ToString()))//es la segunda o superior
                    {
                        // Only the previous row's UdOrigen is subtracted, not a running sum.
                        // Example: a group with UdOrigen 10, 25, 40 gets UdFacAnt 0, 10, 25 and
                        // UdFactura 10, 15, 15. If the next row has a new contract and UdOrigen 7,
                        // it gets UdFacAnt 0 and UdFactura 7.
                        objRes.Rows[x]["UdFacAnt"] = objRes.Rows[x - 1]["UdOrigen"]; //Nos le restamos 
                    }
                }
                //Calculo la UdFactura
                objRes.Rows[x]["UdFactura"] = (Convert.ToDecimal(objRes.Rows[x]["UdOrigen"]) - Convert.ToDecimal(objRes.Rows[x]["UdFacAnt"]));
            }
            // All three subcontract overloads give the result the same fixed table name.
            objRes.TableName = "Subcontratas";
            return objRes;
        }

        /// <summary>
        /// Same output as the first overload, limited to one chapter. Zero-amount lines are kept,
        /// and only the decomposition is checked against the budget.
        /// </summary>
        public static DataTable dtLineasSubcontrata(String sObraIN,
                                                                String sCapituloIN,
                                                                 DateTime objDateTimeInicio,
                                                                DateTime objDateTimeFin,
                                                                ZALVOVEXBaseDatos.BBDD objBBDD)
        {
            DataTable objRes = new DataTable();
            // Here the budget code is needed only for the Descomp subquery.
            String sPresupuesto = TextoSQL(SQLOrathorTablas.ObraPres.PresuProduccion(sObraIN, objBBDD));
            sObraIN = TextoSQL(sObraIN);
            // The chapter code is inserted into the SQL literal, so it gets the same TextoSQL step
            // as the work code.
            sCapituloIN = TextoSQL(sCapituloIN);
            //Cargamos la Cabecera
            String sCabecera = "SELECT FSTIPOSUBC AS Naturaleza, SUBCOCOD as Contrato, PRRCOD as Proveedor, " +
                                "Decode(FSGTIP,'F','Factura','A','Albarán') as TipoFact, " +
                                " FSGFEC as Fecha , FSGNRO as NroFact, FSGLUNI as UdOrigen, 0 as UdFacAnt, 0 as UdFactura, " +
                                "FSGLVPRE as Precio, FSGLDTO as Dto, FSGLBASI as Importe, " +
                                "FSCAPCOD as Capitulo, FSPARDESCOD as Descomp ";
            // FSCAPCOD is fixed by equality, so the CAPITULO subquery is dropped. There is no
            // FSGLBASI != 0 condition, so lines with a zero amount come back and also take part in
            // the previous-row subtraction.
            String sSQLSelect = sCabecera + " FROM SUBCOFAL WHERE ObrCod = '" +
                                    sObraIN + "' AND FSCAPCOD ='" + sCapituloIN + "'" +
                                    " AND FSGFEC BETWEEN " +
                                           objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ' OR FSPARDESCOD in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                "AND Descomp.CapCod = SubCofal.FSCAPCOD AND Descomp.TPreCod = '" + sPresupuesto + "'))" +
                                " ORDER BY SUBCOCOD, PRRCOD, OBRCOD, FSCAPCOD, FSPARDESCOD, FSTIPOSUBC, FSGFEC";

            // Same fill-then-walk sequence as the first overload; the ORDER BY is unchanged, so
            // groups are still consecutive.
            objBBDD.CargarDataTable(objRes, sSQLSelect);
            for (int x = 0; x < objRes.Rows.Count; x++)
            {
                if (x == 0)
                {
                    objRes.Rows[x]["UdFacAnt"] = 0; //Es la primera
                }
                else
                {
                    // Capitulo is left out of the comparison because every row has the chapter
                    // passed in.
                    if (objRes.Rows[x - 1]["Contrato"].ToString().Equals(objRes.Rows[x]["Contrato"].ToString())
                        && objRes.Rows[x - 1]["Proveedor"].ToString().Equals(objRes.Rows[x]["Proveedor"].ToString())
                        && objRes.Rows[x - 1]["Descomp"].ToString().Equals(objRes.Rows[x]["Descomp"].ToString())
                        && objRes.Rows[x - 1]["Naturaleza"].ToString().Equals(objRes.Rows[x]["Naturaleza"].ToString()))//es la segunda o superior
                    {
                        // Same previous-row subtraction, so UdFactura is UdOrigen minus the
                        // UdOrigen of the row above in the same group.
                        objRes.Rows[x]["UdFacAnt"] = objRes.Rows[x - 1]["UdOrigen"]; //Nos le restamos 
                    }
                }
                //Calculo la UdFactura
                objRes.Rows[x]["UdFactura"] = (Convert.ToDecimal(objRes.Rows[x]["UdOrigen"]) - Convert.ToDecimal(objRes.Rows[x]["UdFacAnt"]));
            }
            objRes.TableName = "Subcontratas";
            return objRes;
        }

        /// <summary>
        /// Narrowest overload: chapter and decomposition are both fixed, so it needs no budget
        /// lookup and no CAPITULO or Descomp subquery.
        /// </summary>
        public static DataTable dtLineasSubcontrata(String sObraIN,
                                                                String sCapituloIN,
                                                                String sDescompIN,
                                                                DateTime objDateTimeInicio,
                                                                DateTime objDateTimeFin,
                                                                ZALVOVEXBaseDatos.BBDD objBBDD)
        {
            // Filled from the query below, with the same column aliases as the other two
            // overloads.
            DataTable objRes = new DataTable();
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            // All three codes go into the SQL text, so each is passed through TextoSQL first.
            sDescompIN = TextoSQL(sDescompIN);
            //Cargamos la Cabecera
            String sCabecera = "SELECT FSTIPOSUBC AS Naturaleza, SUBCOCOD as Contrato, PRRCOD as Proveedor, " +
                                "Decode(FSGTIP,'F','Factura','A','Albarán') as TipoFact, " +
                                " FSGFEC as Fecha , FSGNRO as NroFact, FSGLUNI as UdOrigen, 0 as UdFacAnt, 0 as UdFactura, " +
                                "FSGLVPRE as Precio, FSGLDTO as Dto, FSGLBASI as Importe, " +
                                "FSCAPCOD as Capitulo, FSPARDESCOD as Descomp ";
            // Because both codes are matched directly, rows come back even when the chapter or
            // decomposition is not part of the production budget. Zero-amount lines are also kept,
            // as in the chapter overload.
            String sSQLSelect = sCabecera + " FROM SUBCOFAL WHERE ObrCod = '" +
                                    sObraIN + "' AND FSCAPCOD ='" + sCapituloIN + "' AND FSPARDESCOD ='" + sDescompIN + "'" +
                                    " AND FSGFEC BETWEEN " +
                                           objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " ORDER BY SUBCOCOD, PRRCOD, OBRCOD, FSCAPCOD, FSPARDESCOD, FSTIPOSUBC, FSGFEC";

            // The grouping below relies on this ORDER BY exactly as in the other overloads.
            objBBDD.CargarDataTable(objRes, sSQLSelect);
            for (int x = 0; x < objRes.Rows.Count; x++)
            {
                if (x == 0)
                {
                    objRes.Rows[x]["UdFacAnt"] = 0; //Es la primera
                }
                else
                {
                    // Only contract, provider and nature are compared, since chapter and
                    // decomposition are the same in every row.
                    if (objRes.Rows[x - 1]["Contrato"].ToString().Equals(objRes.Rows[x]["Contrato"].ToString())
                        && objRes.Rows[x - 1]["Proveedor"].ToString().Equals(objRes.Rows[x]["Proveedor"].ToString())
                        && objRes.Rows[x - 1]["Naturaleza"].ToString().Equals(objRes.Rows[x]["Naturaleza"].ToString()))//es la segunda o superior
                    {
                        // Example: two rows of one contract and provider with UdOrigen 4 and 9
                        // give UdFactura 4 and 5.
                        objRes.Rows[x]["UdFacAnt"] = objRes.Rows[x - 1]["UdOrigen"]; //Nos le restamos 
                    }
                }
                //Calculo la UdFactura
                objRes.Rows[x]["UdFactura"] = (Convert.ToDecimal(objRes.Rows[x]["UdOrigen"]) - Convert.ToDecimal(objRes.Rows[x]["UdFacAnt"]));
            }
            // Same table name as the other subcontract overloads.
            objRes.TableName = "Subcontratas";
            return objRes;
        }
        #endregion

        #region Detalle Tiempos
        /// <summary>
        /// Collects 'OB' cost-centre entries of the work in the date range from seven sources into
        /// one table. Each source keeps a row only when its chapter is blank or outside the
        /// budget's chapters and its decomposition is also blank or outside that chapter's
        /// decompositions. This is the reverse of the chapter test in the subcontract queries.
        /// </summary>
        public static DataTable dtLineasTrabajoBasura(string sObraIN,
                                                DateTime objDateTimeInicio,
                                                DateTime objDateTimeFin,
                                                ZALVOVEXBaseDatos.BBDD objBBDD)
        {
            // Every query below selects Fecha, Trabajador, Nombre, Proveedor, NomProv, Comentario,
            // Horas, ImporteHora, Descuento and ImporteTotal in that order, so all the results
            // share one layout in this table.
            DataTable objRes = new DataTable();
            // Every query compares against this budget code, through PPres, ParUnit.TPreCod or the
            // CAPITULO and Descomp subqueries.
            String sPresupuesto = TextoSQL(SQLOrathorTablas.ObraPres.PresuProduccion(sObraIN, objBBDD));
            // The first query reads worker hours from ParTra joined to Trabajad. Nombre is built
            // from three trimmed name parts separated by spaces, Proveedor is null, and only rows
            // with PPres equal to the budget are kept. ImporteTotal is PHorPrec * PHoras, so 6
            // hours at 25 give 150.
            sObraIN = TextoSQL(sObraIN);
            //Relleno la Basura
            String sSQLSelect1 =    " SELECT Partra.Pfech as Fecha, Partra.TraOrden as Trabajador, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, " +
                                    " null as Proveedor, null as NomProv, " +
                                    "Partra.Pcomen as Comentario, " +
                                    "  Partra.PHoras as Horas, Partra.PHorPrec as ImporteHora, 0 as Descuento, " +
                                    "(PHorPrec * PHoras) AS ImporteTotal " +
                                    " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                                    "WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' " +
                                    " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) 
                                    + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                    " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '" + sPresupuesto + "' " +
                                    "AND (PCap IS NULL OR PCap = ' ' OR PCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (PDES IS NULL OR PDES = ' ' OR PDES not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // Delivery-note lines from CosFaol that have an article code. RePro supplies the
            // provider, and decode picks NomProv between prrempr and a name built from prrnom,
            // prrape1 and prrape2. The ParUnit join keeps only unit codes of type 'MAO' in this
            // budget. Descuento is a percentage: 8 units at 20 with FCGLDto 10 give 160 - 16 =
            // 144.
            String sSQLSelect2 =    "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor, " +
                                    " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                                    " ('Alb: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, " +
                                    "FCGLUni as Horas, FCGLPrec as ImporteHora, FCGLDto as Descuento, " +
                                    " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as ImporteTotal " +
                                    "FROM CosFaol  " +
                                    "INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod)  " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' " +
                                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                    "AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // CosFaol lines with a blank or null article code are shown as one unit priced at
            // FCGLBasI, and FCGLBasI is also the total. FCGLUni and FCGLPrec must still be
            // non-null even though they are not output. The 'Fact: ' prefix in Comentario
            // separates these rows from the 'Alb: ' rows of the previous query.
            String sSQLSelect3 =    "SELECT FCGFec as Fecha, null as Trabajador, null as Nombre, RePro.PrrCod as Proveedor," +
                                    "  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as NomProv, " +
                                    " ('Fact: ' || trim(fcgnro) || ' - ' || FCGLCodUni) as Comentario, " +
                                    "1 as Horas, FCGLBasI as ImporteHora, 0 as Descuento, " +
                                    "FCGLBasI as ImporteTotal " +
                                    " FROM CosFaol  " +
                                    "INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod)  " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  " +
                                    "AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'  " +
                                    "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                                    "AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // CosGiol rows of type 'G' appear as one unit at GILImp, with Nombre 'Gasto: '
            // followed by GiCont. They need a non-blank GilUCod that matches a 'MAO' unit in the
            // budget.
            String sSQLSelect4 =    "SELECT GILFech as Fecha, null as Trabajador, concat('Gasto: ', GiCont) as Nombre, " +
                                    "null as Proveedor, null as NomProv, " +
                                    "GilUCod as Comentario, " +
                                    "1 as Horas, GILImp as ImporteHora, 0 as Descuento, " +
                                    "GilImp as ImporteTotal " +
                                    " FROM CosGiol " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' " +
                                    "AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null " +
                                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND GILImp IS NOT NULL " +
                                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // Same as the previous query for type 'I', with the amount negated so incomes reduce
            // the total. Example: GILImp 300 gives ImporteHora and ImporteTotal of -300.
            String sSQLSelect5 =    "SELECT GILFech as Fecha, null as Trabajador, concat('Ingreso: ', GiCont) as Nombre, null as Proveedor, null as NomProv, " +
                                    "GilUCod as Comentario, " +
                                    "1 as Horas, (GILImp * -1) as ImporteHora, 0 as Descuento, " +
                                    "(GilImp * -1) as ImporteTotal " +
                                    " FROM CosGiol " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' " +
                                    "AND GILCosto = 'OB' AND GilUCod != ' ' AND GilUCod is not null " +
                                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) 
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND GILImp IS NOT NULL " +
                                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // Destination side of Intart1 transfers, using the LIID columns. ParUnit must match
            // both the row's LIIDTPre and the production budget. Units stay positive: 5 units at
            // 12 give Horas 5 and ImporteTotal 60.
            String sSQLSelect6 =    "SELECT LIIntFec as Fecha, null as Trabajador, 'Destino' as Nombre, " +
                                    "null as Proveedor, null as NomProv, " +
                                    "LIDUCod as Comentario, " +
                                    "LIArtUni as Horas, LIArtPc as ImporteHora, 0 as Descuento, " +
                                    "(LIArtPc * LIArtUni) as ImporteTotal " +
                                    " FROM Intart1 " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' " +
                                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIDUCod != ' ' AND LIDUCod is not null " +
                                    "AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            // Origin side of the same transfers, using the LIIO columns, with units and total
            // negated. The 5-at-12 transfer gives Horas -5 and ImporteTotal -60 here. A transfer
            // whose two sides both pass the filters for this work therefore adds nothing to the
            // total.
            String sSQLSelect7 =    "SELECT LIIntFec as Fecha, null as Trabajador, 'Origen' as Nombre, " +
                                    "null as Proveedor, null as NomProv, " +
                                    "LIOUCod as Comentario, " +
                                    "(LIArtUni * -1) as Horas, LIArtPc as ImporteHora, 0 as Descuento, " +
                                    "(LIArtPc * LIArtUni * -1) as ImporteTotal " +
                                    " FROM Intart1 " +
                                    "INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresupuesto + "')  " +
                                    "WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' " +
                                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIOUCod != ' ' AND LIOUCod is not null " +
                                    "AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap not in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' " +
                                    "AND Capitulo.TPreCod = '" + sPresupuesto + "')) " +
                                    "AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod not in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' " +
                                    "AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresupuesto + "'))";
            //Ejecutamos

            objBBDD.CargarDataTable(objRes, sSQLSelect1);
            // The queries run in a fixed order on the same objRes, after the ParTra query, so rows
            // come grouped by source rather than by date.
            objBBDD.CargarDataTable(objRes, sSQLSelect2);
            objBBDD.CargarDataTable(objRes, sSQLSelect3);
            objBBDD.CargarDataTable(objRes, sSQLSelect4);
            objBBDD.CargarDataTable(objRes, sSQLSelect5);
            objBBDD.CargarDataTable(objRes, sSQLSelect6);
            objBBDD.CargarDataTable(objRes, sSQLSelect7);
            // The result is named "ManoDeObra", unlike the subcontract tables.
            objRes.TableName = "ManoDeObra";
            return objRes;
        }
        #endregion
    }
}
