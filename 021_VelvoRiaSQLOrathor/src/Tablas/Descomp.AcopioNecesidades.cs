/*
 * Works out, for an obra and presupuesto, how much of each unit is still pending to gather. For
 * every breakdown line it subtracts the units measured at the obra's latest measurement from the
 * planned units, then turns that remainder into pending consumption. CalcularAcopioNecesidades
 * calls CargarAcopioNecesidades to fill a detail table with one row per line and unit. It then
 * folds that table into a summary keyed by unit code and unit type. CargarAcopioNecesidades calls
 * DescompUnidadesEjecutadas once per line, so each line costs one or two extra queries;
 * TotalPrecioVenta stands apart and only sums sale value.
 */
using System;
using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Objeto que representa a los datos de la clase de Orathor
	/// </summary>
	public partial class Descomp
    {

        /// <summary>
        /// Returns MEDMETER from MEDPRODU for one measurement, where the obra, production budget,
        /// date, chapter, contract and descompuesto code all match. CargarAcopioNecesidades passes
        /// the last measurement date and the row's CapCod, ParDesCon and ParDesCod, and subtracts
        /// this value from the planned units.
        /// </summary>
        public static decimal DescompUnidadesEjecutadas(string sCodigoObra, DateTime dFechaMedicion, string sCapituloActual, string sContratoActual, string sDescompuesto, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

			string sConsulta;

            sConsulta = "SELECT MEDMETER FROM MEDPRODU  WHERE";
            sConsulta += objSQL.TratarCadena("OBRCOD", sCodigoObra);
            sConsulta += "AND";
            // The budget filter comes from ObraPres.PresuProduccion, not from a caller argument.
            // So executed units are always read against that budget, whatever sCodigoPresupuesto
            // CargarAcopioNecesidades was given.
            sConsulta += objSQL.TratarCadena("TPRECOD", ObraPres.PresuProduccion(sCodigoObra, objBBDD));
            sConsulta += " AND";
            sConsulta += objSQL.TratarFecha("MEDFECHA", dFechaMedicion);
            sConsulta += " AND";
            sConsulta += objSQL.TratarCadena("MEDCAPCOD", sCapituloActual);
            sConsulta += " AND";
            sConsulta += objSQL.TratarCadena("MEDDESCON", sContratoActual);
            sConsulta += " AND";
            sConsulta += objSQL.TratarCadena("MEDDESCOD", sDescompuesto);

            return objBBDD.ExecuteDecimal(sConsulta);
        }

        /// <summary>
        /// Sums PARDESVENT times ParDesUni over the DESCOMP rows of the obra's production budget.
        /// Example: rows with (PARDESVENT 10, ParDesUni 2) and (5, 3) give 20 + 15 = 35.
        /// </summary>
        public static decimal TotalPrecioVenta(string sCodigoObra, BBDD objBBDD)
        {
           string sConsulta1;

            sConsulta1 = "select SUM(PARDESVENT*ParDesUni) FROM DESCOMP WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD));

            return objBBDD.ExecuteDecimal(sConsulta1);
        }


        /// <summary>
        /// Replaces objDataTableResumen with a new table instead of appending to what the caller
        /// passed. Detail rows with the same IDUNIPAR and TIPOUNIPAR collapse into one summary row
        /// whose ConsumoPend is their sum.
        /// </summary>
        public static void CalcularAcopioNecesidades(ref DataTable objDataTableResumen, string sCodigoObra, string sCodigoPresupuesto, BBDD objBBDD)
        {
            // A fresh table is required because CargarAcopioNecesidades adds its own columns to
            // the table it receives, and adding a column name that already exists throws.
            DataTable objDataTableTemporal = new DataTable();

            CargarAcopioNecesidades(ref objDataTableTemporal, sCodigoObra, sCodigoPresupuesto, objBBDD);

            objDataTableResumen = new DataTable();

            objDataTableResumen.Columns.Add(new DataColumn("IdUniPar", Type.GetType("System.String")));
            objDataTableResumen.Columns.Add(new DataColumn("TipoUniPar", Type.GetType("System.String")));
            objDataTableResumen.Columns.Add(new DataColumn("ConsumoPend", Type.GetType("System.Decimal")));

            foreach (DataRow objDataRow1 in objDataTableTemporal.Rows)
            {
                Boolean bEncontrado = false;

                // Scans the summary built so far. A key is only added when no match exists, so at
                // most one summary row matches. Example: detail rows (A,' ',3), (B,'PAR',1), (A,'
                // ',2) end as (A,' ',5) and (B,'PAR',1).
                foreach (DataRow objDataRow2 in objDataTableResumen.Rows)
                {
                    if ((objDataRow1["IDUNIPAR"].ToString() == objDataRow2["IDUNIPAR"].ToString()) && (objDataRow1["TIPOUNIPAR"].ToString() == objDataRow2["TIPOUNIPAR"].ToString()))
                    {
                        // Values pass through ToString and decimal.Parse, so a DBNull here would
                        // throw. CargarAcopioNecesidades always stores a decimal in this column.
                        objDataRow2["CONSUMOPEND"] = decimal.Parse(objDataRow2["CONSUMOPEND"].ToString()) + decimal.Parse(objDataRow1["CONSUMOPEND"].ToString());
                        bEncontrado = true;
                    }
                }

                if (!bEncontrado)
                {
                    DataRow objNewRow = objDataTableResumen.NewRow();

                    objNewRow["IdUniPar"] = objDataRow1["IDUNIPAR"];
                    objNewRow["TipoUniPar"] = objDataRow1["TIPOUNIPAR"];
                    objNewRow["ConsumoPend"] = objDataRow1["CONSUMOPEND"];

                    objDataTableResumen.Rows.Add(objNewRow);
                }
            }
        }

        /// <summary>
        /// Adds eight columns to objDataTableAcopio, so the caller must pass a table without these
        /// names. It writes one row per unit of each line whose PARDESOPAR is "0", and a single PAR
        /// row for any other line, each carrying that line's pending quantity.
        /// </summary>
        public static void CargarAcopioNecesidades(ref DataTable objDataTableAcopio, string sCodigoObra, string sCodigoPresupuesto, BBDD objBBDD)
        {
            objDataTableAcopio.Columns.Add(new DataColumn("ObrCod", Type.GetType("System.String")));
            objDataTableAcopio.Columns.Add(new DataColumn("TPreCod", Type.GetType("System.String")));
            objDataTableAcopio.Columns.Add(new DataColumn("CapCod", Type.GetType("System.String")));
            objDataTableAcopio.Columns.Add(new DataColumn("ParDesCod", Type.GetType("System.String")));
            objDataTableAcopio.Columns.Add(new DataColumn("ParDesCon", Type.GetType("System.Int32")));
            objDataTableAcopio.Columns.Add(new DataColumn("IdUniPar", Type.GetType("System.String")));
            objDataTableAcopio.Columns.Add(new DataColumn("ConsumoPend", Type.GetType("System.Decimal")));
            objDataTableAcopio.Columns.Add(new DataColumn("TipoUniPar", Type.GetType("System.String")));

            objDataTableAcopio.Rows.Clear();

            SQL objSQL = objBBDD.SQL;

            DataTable objDataTableDescomp = new DataTable();
            string sSQL, sUnidadesDescompuesto;
            sSQL = "SELECT DESCOMP.OBRCOD, DESCOMP.TPRECOD, DESCOMP.CAPCOD, DESCOMP.PARDESCON, DESCOMP.PARDESCOD, DESCOMP.PARDESUNI, " +
                "PARDESCO.PARDESOPAR " +
                "FROM DESCOMP INNER JOIN PARDESCO " +
                "ON (DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD) " +
                "WHERE " + objSQL.TratarCadena("DESCOMP.OBRCOD", sCodigoObra) +
                "AND" +
                objSQL.TratarCadena("DESCOMP.TPRECOD", sCodigoPresupuesto);
            objBBDD.CargarDataTable(objDataTableDescomp, sSQL);

            // Every line is compared with the measurement at this single date, the one
            // MedProdu.UltimaMedicion returns for the obra.
            DateTime dFechaUltimaMedicion = MedProdu.UltimaMedicion(sCodigoObra, objBBDD);
            decimal dPendiente = 0;

            foreach (DataRow objDataRowDescompuesto in objDataTableDescomp.Rows)
            {
                decimal dPrevisto = decimal.Parse(objDataRowDescompuesto["ParDesUni"].ToString());
                decimal dEjecutadas = DescompUnidadesEjecutadas(sCodigoObra, dFechaUltimaMedicion, objDataRowDescompuesto["CapCod"].ToString(), objDataRowDescompuesto["ParDesCon"].ToString(), objDataRowDescompuesto["ParDesCod"].ToString(), objBBDD);

                // Pending is not clamped. If more was measured than planned it goes negative and
                // lowers the summed need. Example: ParDesUni 100 with 40 measured gives 60.
                dPendiente = dPrevisto - dEjecutadas;

                // Si el Descompuesto es 0, es una Partida y se carga, sino es una Partida Auxiliar y hay que buscar las Unidades descompuestas.

                if (objDataRowDescompuesto["PARDESOPAR"].ToString() == "0")     //Es Partida
                {
                    DataTable objDataTableUnidades = new DataTable();


                    // The first SELECT takes the line's own units and quantities from PARDESC3.
                    // The UNION ALL branch reaches units through PARDESC2 and PARAUXI3, scaling
                    // PARAUXUNIU by PARDAUXUNI. UNION ALL keeps repeated units, and
                    // CalcularAcopioNecesidades later adds them together.
                    sSQL = "SELECT PARDESC3.OBRCOD, PARDESC3.TPRECOD, PARDESC3.PARDESCOD, PARDESC3.PARUNICOD, PARDESC3.PARDUNIUNI UNIDADES FROM PARDESC3 WHERE PARDESC3.OBRCOD = '" + EscaparComillas(objDataRowDescompuesto["OBRCOD"].ToString()) +
                        "' AND PARDESC3.TPRECOD = '" + EscaparComillas(objDataRowDescompuesto["TPRECOD"].ToString()) + "' AND PARDESC3.PARDESCOD = '" + EscaparComillas(objDataRowDescompuesto["PARDESCOD"].ToString()) + "' ";
                    sSQL += " UNION ALL ";
                    sSQL += "SELECT PARDESC2.OBRCOD, PARDESC2.TPRECOD, PARDESC2.PARDESCOD, PARAUXI3.PARUNICOD, (PARAUXI3.PARAUXUNIU * PARDESC2.PARDAUXUNI) UNIDADES " +
                    "FROM PARDESC2 INNER JOIN PARAUXI3 ON (PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " +
                    "WHERE PARDESC2.OBRCOD = '" + EscaparComillas(objDataRowDescompuesto["OBRCOD"].ToString()) +
                        "' AND PARDESC2.TPRECOD = '" + EscaparComillas(objDataRowDescompuesto["TPRECOD"].ToString()) + "' AND PARDESC2.PARDESCOD = '" + EscaparComillas(objDataRowDescompuesto["PARDESCOD"].ToString()) + "'";

                    objBBDD.CargarDataTable(objDataTableUnidades, sSQL);

                    foreach (DataRow objDataRowUnidad in objDataTableUnidades.Rows)
                    {
                        DataRow objNewRow = objDataTableAcopio.NewRow();

                        objNewRow["ObrCod"] = objDataRowDescompuesto["OBRCOD"];
                        objNewRow["TPreCod"] = objDataRowDescompuesto["TPRECOD"];
                        objNewRow["CapCod"] = objDataRowDescompuesto["CAPCOD"];
                        objNewRow["ParDesCod"] = objDataRowDescompuesto["PARDESCOD"];
                        objNewRow["ParDesCon"] = objDataRowDescompuesto["PARDESCON"];
                        objNewRow["IdUniPar"] = objDataRowUnidad["PARUNICOD"];
                        // Need for this unit is its quantity per line unit times the pending
                        // units: 0.5 with 60 pending gives 30. TipoUniPar is a single space, so
                        // these rows group apart from PAR rows.
                        objNewRow["ConsumoPend"] = decimal.Parse(objDataRowUnidad["UNIDADES"].ToString()) * dPendiente;
                        objNewRow["TipoUniPar"] = " ";

                        objDataTableAcopio.Rows.Add(objNewRow);
                    }
                }
                else				// Si es una Partida Auxiliar
                {
                    DataRow objNewRow = objDataTableAcopio.NewRow();

                    objNewRow["ObrCod"] = objDataRowDescompuesto["OBRCOD"];
                    objNewRow["TPreCod"] = objDataRowDescompuesto["TPRECOD"];
                    objNewRow["CapCod"] = objDataRowDescompuesto["CAPCOD"];
                    objNewRow["ParDesCod"] = objDataRowDescompuesto["PARDESCOD"];
                    objNewRow["ParDesCon"] = objDataRowDescompuesto["PARDESCON"];
                    // The line code itself is used as the unit code and the pending units are
                    // stored unscaled. Type PAR keeps these rows from merging with unit rows of
                    // the same code.
                    objNewRow["IdUniPar"] = objDataRowDescompuesto["PARDESCOD"];
                    objNewRow["ConsumoPend"] = dPendiente;
                    objNewRow["TipoUniPar"] = "PAR";

                    objDataTableAcopio.Rows.Add(objNewRow);
                }
            }
        }
	}
}
