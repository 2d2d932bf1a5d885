using System;
using System.Collections.Generic;
using System.Data;
using Zalvovex.BasesDatos;
using Zalvalix.Orathor.SQLOrathor.Listados.FlujoCaja;


namespace VelvoRia.LogicaNegocios.FlujoCaja
{
    /// <summary>
    /// All members are static and no instance state exists; the only field the code writes is
    /// smodo, which is shared by every caller of every builder, so Periodo sees whichever mode was
    /// stored last.
    /// </summary>
    public class FlujoCaja
    {
        
        #region modos
        /// <summary>
        /// These mode strings are compared with == against the modo argument in every builder,
        /// while Periodo switches on the same three texts written as literals, so changing a value
        /// here means changing Periodo's case labels too. A modo that matches none of them gives
        /// zero period columns, so each table gets only its fixed columns.
        /// </summary>
        public static string MODO_15_DIAS = "Quincenal";
        public static string MODO_SEMANAL = "Semanal";
        public static string MODO_MENSUAL = "Mensual";
        #endregion

        #region Vistas
        /// <summary>
        /// Passed through as the vista argument of FlujoCajaDataBase calls. The Nivel3 builders
        /// compare their vista parameter with VISTA_COBROS by exact string equality and treat any
        /// other text as the pagos side, both for the table name and for the codigo value 2 or 3.
        /// </summary>
        public static string VISTA_COBROS = "VL_CC_COBROS_PENDIENTES ";
        public static string VISTA_PAGOS = "VL_CP_PAGOS_PENDIENTES";
        #endregion

        #region Cajas
        /// <summary>
        /// Mode read by Periodo, which takes no mode parameter. Each public builder and
        /// getDataTable write it before doing anything else; if Periodo ran before that, it would
        /// count with the previous call's mode, or return 0 while smodo is still null, since a null
        /// string matches no case.
        /// </summary>
        private static string smodo;
        /// <summary>
        /// Stores modo in smodo and returns a DataSet holding one DataTable with no columns and no
        /// rows; empresa, the two dates and objBBDD are not read.
        /// </summary>
        public static DataSet getDataTable(string empresa, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            smodo = modo;
            DataSet dt = new DataSet();
            DataTable dt2 = new DataTable();

            dt.Tables.Add(dt2);
            return dt;
        }

        #endregion

        #region metodos Auxiliares o Temporales
        /// <summary>
        /// Counts the period columns the builders create between fechaIni and fechaFin for the mode
        /// in smodo. Both end periods are included, and the result is zero or negative when
        /// fechaFin falls in an earlier period than fechaIni, in which case the header loops add no
        /// period columns. An unmatched or unset mode returns 0.
        /// </summary>
        private static int Periodo(DateTime fechaIni, DateTime fechaFin)
        {
            int maxColumnas = 0;
            int x = 0, y = 0;
            int t = 0, u = 0;
            bool Inicial = true;
            // Only the Day and Month of these two dates are read, as the first and last slots of
            // any year: NumeroSemana gives 1 for 1 January and 48 for 31 December, whatever the
            // year.
            DateTime fechaIniDiv = new DateTime(fechaIni.Year, 1, 1);
            DateTime fechaFinDiv = new DateTime(fechaIni.Year, 12, 31);
            TimeSpan div = fechaFin.Subtract(fechaIni);
            t = fechaIni.Year;
            u = fechaFin.Year;

            switch (smodo)
            {
                #region manejo por Meses
                case "Mensual":
                    // Months are counted inclusively and the days are ignored: from 20 November
                    // 2020 to 3 February 2021 gives 12 * 1 + 2 - 11 + 1 = 4 columns, for November,
                    // December, January and February.
                    maxColumnas = 12 * (fechaFin.Year - fechaIni.Year) + fechaFin.Month - fechaIni.Month + 1;
                    break;
                #endregion

                
                #region manejo por quincenas
                case "Quincenal":
                    // Counts half-months inclusive of both ends, using the 1-15 / 16-end halves
                    // that the headers use. For example, 20 Mar to 10 Apr gives 7 - 6 + 1 = 2.
                    maxColumnas = 24 * (fechaFin.Year - fechaIni.Year) + NumeroQuincena(fechaFin.Day, fechaFin.Month) - NumeroQuincena(fechaIni.Day, fechaIni.Month) + 1;
                    break;
                #endregion
                #region manejo por semanas
                case "Semanal":
                    // NumeroSemana numbers slots from 1 to 48 within a single year, so a range
                    // that crosses one or more year ends is counted in parts: the tail of the
                    // first year, 48 slots for each full year in between, and the head of the last
                    // year.
                    if (u > t)  // si fecha final a mayor año que la inicial
                    {
                        // Runs u - t times, once per year boundary crossed. For 10 December 2020
                        // to 5 January 2022, the first pass adds 48 - 46 + 1 = 3 for December
                        // 2020's last slots, the second adds 48 for 2021, and the head of 2022
                        // below adds 1 - 1 + 1 = 1, giving 52 columns.
                        for(int j =t;j<u;j++)
                        {
                            if(Inicial) // para el primer año de las semanas que vienen antes de la fecha inicial
                            {
                                // Tail of the first year: from the slot holding fechaIni up to
                                // slot 48, both included; Inicial is cleared so later passes add
                                // whole years.
                                x = NumeroSemana(fechaIni.Day, fechaIni.Month);
                                y = NumeroSemana(fechaFinDiv.Day, fechaFinDiv.Month);
                                maxColumnas = maxColumnas + y - x + 1;
                                Inicial = false;
                            }
                            else  // para los años intermedios por cada año 48 semanas 
                            {
                                maxColumnas = maxColumnas + 48;
                            }
                            t++ ;
                        }
                                                
                        // para el último año de la semanas que vienen antes de la fecha final
                        x = NumeroSemana(fechaIniDiv.Day, fechaIniDiv.Month);
                        // Head of the last year: from slot 1 up to the slot holding fechaFin, both
                        // included, added once after the loop.
                        y = NumeroSemana(fechaFin.Day, fechaFin.Month);
                        maxColumnas = maxColumnas + y - x + 1;
                    }
                    else
                    {
                        // Same year: the two slot numbers are subtracted. From 10 March to 20
                        // April, slots 10 and 15 give 15 - 10 + 1 = 6 columns, the last three
                        // slots of March and the first three of April.
                        x = NumeroSemana(fechaIni.Day, fechaIni.Month);
                        y = NumeroSemana(fechaFin.Day, fechaFin.Month);
                        maxColumnas = y - x + 1;
                    }
                    
                    break;
                #endregion
            }

            return maxColumnas;
        }

        /// <summary>
        /// Turns a parsed header, month abbreviation in cadena[0] and year text in cadena[1], into
        /// the first day of that month; ['Abr', '2021'] gives 1 April 2021. An abbreviation outside
        /// Ene to Dic leaves DateTime.MaxValue, and a year that is not an integer makes
        /// Convert.ToInt32 throw a FormatException.
        /// </summary>
        private static DateTime FechaIni(string[] cadena)
        {
            DateTime ini = DateTime.MaxValue;
            // The abbreviations matched here are the first three characters of each header, so the
            // month text that ToEmunMes produces must begin with them for a header to resolve to a
            // date.
            switch (cadena[0].ToString())
            {
                case "Ene":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 01, 01);
                    break;
                case "Feb":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 02, 01);
                    break;
                case "Mar":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 03, 01);
                    break;
                case "Abr":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 04, 01);
                    break;
                case "May":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 05, 01);
                    break;
                case "Jun":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 06, 01);
                    break;
                case "Jul":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 07, 01);
                    break;
                case "Ago":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 08, 01);
                    break;
                case "Sep":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 09, 01);
                    break;
                case "Oct":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 10, 01);
                    break;
                case "Nov":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 11, 01);
                    break;
                case "Dic":
                    ini = new DateTime(Convert.ToInt32(cadena[1]), 12, 01);
                    break;
            }

            return ini;
        }

        /// <summary>
        /// Counterpart of FechaIni giving the last day of the month, used as the end of a
        /// full-month range. ['Feb', '2024'] gives 29 February 2024 and ['Feb', '2023'] 28 February
        /// 2023; an unmatched abbreviation returns DateTime.MaxValue.
        /// </summary>
        private static DateTime FechaFin(string[] cadena)
        {
            DateTime fin = DateTime.MaxValue;
            switch (cadena[0].ToString())
            {
                case "Ene":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 01, 31);
                    break;
                case "Feb":
                    if (DateTime.IsLeapYear(Convert.ToInt32(cadena[1])))
                        fin = new DateTime(Convert.ToInt32(cadena[1]), 02, 29);
                    else
                        fin = new DateTime(Convert.ToInt32(cadena[1]), 02, 28);
                    break;
                case "Mar":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 03, 31);
                    break;
                case "Abr":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 04, 30);
                    break;
                case "May":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 05, 31);
                    break;
                case "Jun":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 06, 30);
                    break;
                case "Jul":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 07, 31);
                    break;
                case "Ago":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 08, 31);
                    break;
                case "Sep":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 09, 30);
                    break;
                case "Oct":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 10, 31);
                    break;
                case "Nov":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 11, 30);
                    break;
                case "Dic":
                    fin = new DateTime(Convert.ToInt32(cadena[1]), 12, 31);
                    break;
            }

            return fin;
        }

        /// <summary>
        /// Returns every row of First, in order, followed by each row of Second whose first column,
        /// trimmed, equals no first-column value in First. The Nivel3 builders use it to gather the
        /// keys found by their range, before and after queries. The result takes First's column
        /// names and types, and rows of Second are placed by position, so both tables need the same
        /// column layout.
        /// </summary>
        public static DataTable Difference(DataTable First, DataTable Second)
        {

            DataTable table = new DataTable(); //Create Empty Table

            using (DataSet ds = new DataSet())
            {
                // A DataTable can belong to only one DataSet, so copies are added; the tables
                // passed in are not attached to ds and are not changed.
                ds.Tables.AddRange(new DataTable[] { First.Copy(), Second.Copy() });

                DataColumn[] join1 = new DataColumn[ds.Tables[0].Columns.Count];

                for (int i = 0; i < join1.Length; i++)
                {
                    join1[i] = ds.Tables[0].Columns[i];
                }

                DataColumn[] join2 = new DataColumn[ds.Tables[1].Columns.Count];

                for (int i = 0; i < join2.Length; i++)
                {
                    join2[i] = ds.Tables[1].Columns[i];
                }

                // The relation pairs each column of the first copy with the column at the same
                // position in the second. DataRelation requires the two arrays to be the same
                // length with matching column types and throws otherwise, so inputs with different
                // layouts fail here. Passing false adds no unique or foreign-key constraints.
                DataRelation rel = new DataRelation(string.Empty, join1, join2, false);

                ds.Relations.Add(rel);

                //Adding Columns to the new DataTable
                for (int i = 0; i < First.Columns.Count; i++)
                {
                    // Only the names and types of First's columns are copied, so the result has no
                    // primary key and no constraints.
                    table.Columns.Add(First.Columns[i].ColumnName, First.Columns[i].DataType);
                }
                //Start Adding rows which are not contained in second Table but avaialble in First table
                table.BeginLoadData();
                // BeginLoadData, just above, suspends notifications, index maintenance and
                // constraint checks until EndLoadData. With no primary key, LoadDataRow appends
                // each row instead of updating one, and passing true marks it unchanged, so
                // duplicate rows in First are all kept.
                foreach (DataRow parentrow in ds.Tables[0].Rows)
                {

                    table.LoadDataRow(parentrow.ItemArray, true);
                }
                bool existe;
                // Each row of Second is checked against every row of First, so the work grows with
                // the product of the row counts. Example: First keys 'A' and 'B' with Second keys
                // 'B ' and 'C' give rows A, B and C, the B row coming from First. Two rows of
                // Second with the same new key are both appended.
                foreach (DataRow i in Second.Rows)
                {
                    existe = false;
                    foreach (DataRow j in First.Rows)
                    {
                        // Keys are compared as text with surrounding white space removed and
                        // letter case significant; a DBNull key becomes an empty string and so
                        // matches another DBNull or empty key.
                        if (i[0].ToString().Trim().Equals(j[0].ToString().Trim()))
                        {
                            existe = true;
                            break;
                        }
                    }
                    if (!existe)
                        table.LoadDataRow(i.ItemArray, true);
                }
                table.EndLoadData();


            }
            return table;
        }

        /// <summary>
        /// Returns the bounds of both half-months of a month: index 0 the 1st, 1 the 15th, 2 the
        /// 16th and 3 the last day. The builders read an even index as a start and the odd index
        /// after it as the end. A month text outside Ene to Dic leaves all four entries at
        /// default(DateTime).
        /// </summary>
        private static DateTime[] Quincenas(string Mes, string Ano)
        {
            DateTime[] fechas = new DateTime[4];

            switch (Mes)
            {
                #region Quincenas Meses
                case "Ene":
                    // The strings are written day first and Convert.ToDateTime parses them with
                    // the current culture, so they become these dates only where that culture
                    // reads day/month/year; a year text that does not parse makes the call throw.
                    fechas[0] = Convert.ToDateTime("01/01/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/01/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/01/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/01/" + Ano);
                    break;
                case "Feb":
                    fechas[0] = Convert.ToDateTime("01/02/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/02/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/02/" + Ano);
                    // February ends on the 29th in leap years of Ano and on the 28th otherwise;
                    // Convert.ToInt32 must accept Ano for this check.
                    if (DateTime.IsLeapYear(Convert.ToInt32(Ano)))
                        fechas[3] = Convert.ToDateTime("29/02/" + Ano);
                    else
                        fechas[3] = Convert.ToDateTime("28/02/" + Ano);
                    break;
                case "Mar":
                    fechas[0] = Convert.ToDateTime("01/03/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/03/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/03/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/03/" + Ano);
                    break;
                case "Abr":
                    fechas[0] = Convert.ToDateTime("01/04/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/04/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/04/" + Ano);
                    fechas[3] = Convert.ToDateTime("30/04/" + Ano);
                    break;
                case "May":
                    fechas[0] = Convert.ToDateTime("01/05/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/05/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/05/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/05/" + Ano);
                    break;
                case "Jun":
                    fechas[0] = Convert.ToDateTime("01/06/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/06/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/06/" + Ano);
                    fechas[3] = Convert.ToDateTime("30/06/" + Ano);
                    break;
                case "Jul":
                    fechas[0] = Convert.ToDateTime("01/07/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/07/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/07/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/07/" + Ano);
                    break;
                case "Ago":
                    fechas[0] = Convert.ToDateTime("01/08/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/08/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/08/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/08/" + Ano);
                    break;
                case "Sep":
                    fechas[0] = Convert.ToDateTime("01/09/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/09/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/09/" + Ano);
                    fechas[3] = Convert.ToDateTime("30/09/" + Ano);
                    break;
                case "Oct":
                    fechas[0] = Convert.ToDateTime("01/10/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/10/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/10/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/10/" + Ano);
                    break;
                case "Nov":
                    fechas[0] = Convert.ToDateTime("01/11/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/11/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/11/" + Ano);
                    fechas[3] = Convert.ToDateTime("30/11/" + Ano);
                    break;
                case "Dic":
                    fechas[0] = Convert.ToDateTime("01/12/" + Ano);
                    fechas[1] = Convert.ToDateTime("15/12/" + Ano);
                    fechas[2] = Convert.ToDateTime("16/12/" + Ano);
                    fechas[3] = Convert.ToDateTime("31/12/" + Ano);
                    break;
                #endregion
            }

            return fechas;
        }

        /// <summary>
        /// Returns the bounds of the four slots a month is cut into, as start and end pairs: 1 to
        /// 7, 8 to 15, 16 to 22 and 23 to month end. Slot n starts at index 2(n - 1) and ends at 2n
        /// - 1, which is how the builders' k and l counters read it. The slots are uneven, so slot
        /// 2 spans eight days and slot 4 up to nine.
        /// </summary>
        private static DateTime[] Semanas(string Mes, string Ano)
        {
            DateTime[] fechas = new DateTime[8];

            switch (Mes)
            {
                #region Semanas Meses
                case "Ene":
                    fechas[0] = Convert.ToDateTime("01/01/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/01/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/01/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/01/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/01/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/01/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/01/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/01/" + Ano);
                    break;
                case "Feb":
                    fechas[0] = Convert.ToDateTime("01/02/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/02/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/02/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/02/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/02/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/02/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/02/" + Ano);
                    // Slot 4 of February ends on the 29th in leap years and on the 28th otherwise.
                    if (DateTime.IsLeapYear(Convert.ToInt32(Ano)))
                        fechas[7] = Convert.ToDateTime("29/02/" + Ano);
                    else
                        fechas[7] = Convert.ToDateTime("28/02/" + Ano);
                    break;
                case "Mar":
                    fechas[0] = Convert.ToDateTime("01/03/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/03/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/03/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/03/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/03/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/03/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/03/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/03/" + Ano);
                    break;
                case "Abr":
                    fechas[0] = Convert.ToDateTime("01/04/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/04/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/04/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/04/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/04/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/04/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/04/" + Ano);
                    fechas[7] = Convert.ToDateTime("30/04/" + Ano);
                    break;
                case "May":
                    fechas[0] = Convert.ToDateTime("01/05/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/05/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/05/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/05/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/05/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/05/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/05/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/05/" + Ano);
                    break;
                case "Jun":
                    fechas[0] = Convert.ToDateTime("01/06/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/06/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/06/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/06/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/06/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/06/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/06/" + Ano);
                    fechas[7] = Convert.ToDateTime("30/06/" + Ano);
                    break;
                case "Jul":
                    fechas[0] = Convert.ToDateTime("01/07/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/07/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/07/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/07/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/07/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/07/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/07/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/07/" + Ano);
                    break;
                case "Ago":
                    fechas[0] = Convert.ToDateTime("01/08/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/08/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/08/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/08/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/08/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/08/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/08/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/08/" + Ano);
                    break;
                case "Sep":
                    fechas[0] = Convert.ToDateTime("01/09/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/09/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/09/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/09/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/09/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/09/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/09/" + Ano);
                    fechas[7] = Convert.ToDateTime("30/09/" + Ano);
                    break;
                case "Oct":
                    fechas[0] = Convert.ToDateTime("01/10/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/10/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/10/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/10/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/10/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/10/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/10/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/10/" + Ano);
                    break;
                case "Nov":
                    fechas[0] = Convert.ToDateTime("01/11/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/11/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/11/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/11/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/11/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/11/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/11/" + Ano);
                    fechas[7] = Convert.ToDateTime("30/11/" + Ano);
                    break;
                case "Dic":
                    fechas[0] = Convert.ToDateTime("01/12/" + Ano);
                    fechas[1] = Convert.ToDateTime("07/12/" + Ano);
                    fechas[2] = Convert.ToDateTime("08/12/" + Ano);
                    fechas[3] = Convert.ToDateTime("15/12/" + Ano);
                    fechas[4] = Convert.ToDateTime("16/12/" + Ano);
                    fechas[5] = Convert.ToDateTime("22/12/" + Ano);
                    fechas[6] = Convert.ToDateTime("23/12/" + Ano);
                    fechas[7] = Convert.ToDateTime("31/12/" + Ano);
                    break;
                #endregion
            }

            return fechas;
        }

        /// <summary>
        /// Numbers the four slots of each month through the year, so the result is (Mes - 1) * 4
        /// plus the slot within the month: 20 June gives 5 * 4 + 3 = 23. The day boundaries match
        /// Semanas and the weekly headers. A month outside 1 to 12, or a day outside the month's
        /// ranges, returns 0.
        /// </summary>
        private static int NumeroSemana(int Dia, int Mes)
        {
            int x = 0;
            switch (Mes)
            {
                case 01:
                    if (Dia >= 01 && Dia <= 07)
                        x = 1;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 2;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 3;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 4;
                    break;
                case 02:
                    // February's last slot accepts days up to 29 in any year; the days come from
                    // DateTime values, so 29 appears only in leap years.
                    if (Dia >= 01 && Dia <= 07)
                        x = 5;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 6;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 7;
                    else if (Dia >= 23 && Dia <= 29)
                        x = 8;
                    break;
                case 03:
                    if (Dia >= 01 && Dia <= 07)
                        x = 9;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 10;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 11;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 12;
                    break;
                case 04:
                    if (Dia >= 01 && Dia <= 07)
                        x = 13;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 14;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 15;
                    else if (Dia >= 23 && Dia <= 30)
                        x = 16;
                    break;
                case 05:
                    if (Dia >= 01 && Dia <= 07)
                        x = 17;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 18;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 19;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 20;
                    break;
                case 06:
                    if (Dia >= 01 && Dia <= 07)
                        x = 21;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 22;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 23;
                    else if (Dia >= 23 && Dia <= 30)
                        x = 24;
                    break;
                case 07:
                    if (Dia >= 01 && Dia <= 07)
                        x = 25;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 26;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 27;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 28;
                    break;
                case 08:
                    if (Dia >= 01 && Dia <= 07)
                        x = 29;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 30;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 31;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 32;
                    break;
                case 09:
                    if (Dia >= 01 && Dia <= 07)
                        x = 33;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 34;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 35;
                    else if (Dia >= 23 && Dia <= 30)
                        x = 36;
                    break;
                case 10:
                    if (Dia >= 01 && Dia <= 07)
                        x = 37;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 38;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 39;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 40;
                    break;
                case 11:
                    if (Dia >= 01 && Dia <= 07)
                        x = 41;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 42;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 43;
                    else if (Dia >= 23 && Dia <= 30)
                        x = 44;
                    break;
                case 12:
                    if (Dia >= 01 && Dia <= 07)
                        x = 45;
                    else if (Dia >= 08 && Dia <= 15)
                        x = 46;
                    else if (Dia >= 16 && Dia <= 22)
                        x = 47;
                    else if (Dia >= 23 && Dia <= 31)
                        x = 48;
                    break;
            }
            return x;
        }

        /// <summary>
        /// Numbers half-months through the year as (Mes - 1) * 2, plus 1 for days 1 to 15 or 2 for
        /// days 16 onward, so 20 March gives 6 and 31 December gives 24. Periodo subtracts two of
        /// these values. A month or day outside the handled ranges returns 0.
        /// </summary>
        private static int NumeroQuincena(int Dia, int Mes)
        {
            int x = 0;
            switch (Mes)
            {
                case 01:
                    if (Dia >= 01 && Dia <= 15)
                        x = 1;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 2;
                    break;
                case 02:
                    if (Dia >= 01 && Dia <= 15)
                        x = 3;
                    else if (Dia >= 16 && Dia <= 29)
                        x = 4;
                    break;
                case 03:
                    if (Dia >= 01 && Dia <= 15)
                        x = 5;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 6;
                    break;
                case 04:
                    if (Dia >= 01 && Dia <= 15)
                        x = 7;
                    else if (Dia >= 16 && Dia <= 30)
                        x = 8;
                    break;
                case 05:
                    if (Dia >= 01 && Dia <= 15)
                        x = 9;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 10;
                    break;
                case 06:
                    if (Dia >= 01 && Dia <= 15)
                        x = 11;
                    else if (Dia >= 16 && Dia <= 30)
                        x = 12;
                    break;
                case 07:
                    if (Dia >= 01 && Dia <= 15)
                        x = 13;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 14;
                    break;
                case 08:
                    if (Dia >= 01 && Dia <= 15)
                        x = 15;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 16;
                    break;
                case 09:
                    if (Dia >= 01 && Dia <= 15)
                        x = 17;
                    else if (Dia >= 16 && Dia <= 30)
                        x = 18;
                    break;
                case 10:
                    if (Dia >= 01 && Dia <= 15)
                        x = 19;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 20;
                    break;
                case 11:
                    if (Dia >= 01 && Dia <= 15)
                        x = 21;
                    else if (Dia >= 16 && Dia <= 30)
                        x = 22;
                    break;
                case 12:
                    if (Dia >= 01 && Dia <= 15)
                        x = 23;
                    else if (Dia >= 16 && Dia <= 31)
                        x = 24;
                    break;
            }
            return x;
        }

       
        #endregion

        #region NIVEL01
        /// <summary>
        /// Builds the summary table named Flujo in two passes. The first adds the columns: one per
        /// period from Periodo, between Anteriores and Posteriores, followed by codigo. The second
        /// fills five rows cell by cell, left to right: rows 1 and 2 come from queries on the
        /// cobros and pagos views, row 3 is their difference, and rows 0 and 4 carry a balance from
        /// each column into the next.
        /// </summary>
        public static DataTable Nivel1(string empresa, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            /*Cargamos Columnas*/
            smodo = modo;
            // Periodo depends on the smodo assigned just above from modo; moving that assignment
            // after this call would size the columns with the previous call's mode.
            int numColumnas = Periodo(fechaIni, fechaFin);
            // numMes and numAno start at fechaIni's month and year and move forward as headers are
            // written, wrapping from month 12 to month 1 of the next year.
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;
            DataTable dtFlujo = new DataTable("Flujo");
            // y tracks which half-month the next quincenal header is for (1 or 2), and z which
            // weekly slot (1 to 4); esInicial and esInicial2 let only the first header start
            // part-way through its month.
            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;

            // Fixed layout that the fill pass relies on: index 0 holds the row labels and index 1
            // is Anteriores; period columns follow from index 2, then Posteriores and codigo, so
            // with n periods Posteriores is at n + 2 and codigo at n + 3.
            dtFlujo.Columns.Add(new DataColumn(" ", typeof (string)));
            dtFlujo.Columns.Add(new DataColumn("Anteriores", typeof (decimal)));

            // Adds one period header per pass, numColumnas in all, through the branch for the
            // current mode; the other two branches do nothing.
            for (int i = 0; i < numColumnas; i++)
            {
              
                    #region modalidad Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        // The wrap is checked before the header is built, so after December numMes
                        // reaches 13 and the next header is for month 1 of numAno + 1.
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                       

                        // Monthly headers are the first three characters of ToEmunMes's text for
                        // the month, a hyphen and the year; Substring(0, 3) needs that text to
                        // have at least three characters. The fill pass splits this name on '-'
                        // and hands the parts to FechaIni and FechaFin, so the name is the only
                        // record of the column's month.
                        dtFlujo.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                        numMes = numMes + 1;
                    }
                    #endregion
                #region modalidad Quincenal
                    // Quincenal headers put '1q ' or '2q ' before the month and year; that prefix
                    // is exactly three characters, which the fill pass removes with Remove(0, 3)
                    // before splitting on '-'.
                    if (modo == MODO_15_DIAS)
                    {
                        if (y <= 2)
                        {
                            if (numMes > 12)
                            {
                                numMes = 01;
                                numAno = numAno + 1;
                            }

                             

                            // A range starting after the 15th begins with the second half of its
                            // month: with fechaIni on 20 March the first header is for half 2 of
                            // March, y then reaches 3, and the check below moves the next header
                            // to half 1 of April. esInicial limits this to the first header.
                            if (fechaIni.Day > 15 && esInicial != false)
                            {
                                y = 2;
                                dtFlujo.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                y = y + 1;
                                esInicial = false;
                            }
                            else
                            {
                                dtFlujo.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                y = y + 1;
                            }
                           
                        }

                        // After the second half the month advances and y returns to 1; the wrap to
                        // January happens at the top of the next pass.
                        if (y > 2)
                        {
                            y = 1;
                            numMes = numMes + 1;
                        }
                    }
                    #endregion
                #region modalidad Semanal
                    // Weekly headers use a '1s ' to '4s ' prefix, again three characters, with
                    // four slots per month matching NumeroSemana and Semanas, so the count from
                    // Periodo ends at fechaFin's slot.
                    if (modo == MODO_SEMANAL)
                    {
                       
                        if (z <= 4)
                        {
                            if (numMes > 12)
                            {
                                numMes = 01;
                                numAno = numAno + 1;
                            }
                            // The first header starts in the slot holding fechaIni.Day: 8 to 15
                            // gives slot 2, 16 to 22 slot 3, 23 onward slot 4, and 1 to 7 falls
                            // through to slot 1. With fechaIni on 10 May the headers begin at slot
                            // 2 of May and go on with slots 3 and 4 before slot 1 of June.
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                z = 2;
                                dtFlujo.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                z = 3;
                                dtFlujo.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22 && esInicial2 != false)
                            {
                                z = 4;
                                dtFlujo.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else
                            {
                                dtFlujo.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                                z = z + 1;
                            }

                          
                        }
                        // After slot 4 the month advances and z restarts at 1.
                        if (z > 4)
                        {
                            z = 1;
                            numMes = numMes + 1;
                        }
                    }
                    #endregion
            }

            // Posteriores and codigo are added after the loop, so their positions depend on the
            // number of period columns; the fill pass finds them as maxColumna - 1 and maxColumna.
            dtFlujo.Columns.Add(new DataColumn("Posteriores", typeof (decimal)));
            dtFlujo.Columns.Add(new DataColumn("codigo", typeof(string)));
            // Five empty rows are added before filling so every cell can be written by row and
            // column index; their order matches the labels set for column 0.
            for (int i = 0; i <5; i++)
            {
                DataRow dr = dtFlujo.NewRow();
                dtFlujo.Rows.Add(dr);
            }
            /*Fin de Cargar columnas*/
            int maxColumna = dtFlujo.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // x and b are the start and end indices into Quincenas for the next half-month column,
            // and k and l the same for Semanas. Together with y, z and the esInicial flags, reset
            // just below, they replay the header pass's cycle in the same order.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            y = 1;
            z = 1;
            esInicial = true;
            esInicial2 = true;

            // Column i reads row 4 of column i - 1 to open its balance, so columns have to be
            // filled in ascending order; the period counters also step once per period column in
            // this order.
            for (int i = 0; i <= maxColumna; i++)
            {
                // Row labels go in column 0; the row order fixes what the numeric rows mean in
                // every other column.
                if (i == 0)
                {
                    dtFlujo.Rows[0][i] = "Saldo inicial";
                    dtFlujo.Rows[1][i] = "+ Cobros";
                    dtFlujo.Rows[2][i] = "- Pagos";
                    dtFlujo.Rows[3][i] = "Saldo del periodo";
                    dtFlujo.Rows[4][i] = "Saldo acumulado";
                }
                else if (i == 1)
                {
                    // Anteriores has no opening balance, so its Saldo acumulado equals its net
                    // amount; with 500 in cobros and 200 in pagos both rows 3 and 4 hold 300,
                    // which becomes the opening balance of the first period column.
                    dtFlujo.Rows[0][i] = 0;
                    // Both rows are queried with fechaIni as the date; the values are then passed
                    // to Convert.ToDecimal, which throws InvalidCastException on DBNull, so these
                    // queries need to return a number.
                    dtFlujo.Rows[1][i] = FlujoCajaDataBase.getAnteriorNivel1(empresa, VISTA_COBROS, fechaIni, objBBDD);
                    dtFlujo.Rows[2][i] = FlujoCajaDataBase.getAnteriorNivel1(empresa, VISTA_PAGOS, fechaIni, objBBDD);
                    dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                    dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[3][i]);
                }
                else if (i == maxColumna - 1)
                {
                    // Posteriores opens with the balance of the last period column, treating
                    // DBNull as 0, and its queries use fechaFin. Example: a previous balance of
                    // 900 with 100 in cobros and 40 in pagos gives 60 for the period and 960
                    // accumulated.
                    dtFlujo.Rows[0][i] = (dtFlujo.Rows[4][i - 1] == DBNull.Value ? 0 : Convert.ToDecimal(dtFlujo.Rows[4][i - 1]));
                    dtFlujo.Rows[1][i] = FlujoCajaDataBase.getPosteriorNivel1(empresa, VISTA_COBROS, fechaFin, objBBDD);
                    dtFlujo.Rows[2][i] = FlujoCajaDataBase.getPosteriorNivel1(empresa, VISTA_PAGOS, fechaFin, objBBDD);
                    dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                    dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                }
                else if (i == maxColumna)
                {
                    // The codigo column numbers the five rows 1 to 5; the + Cobros row gets 2 and
                    // the - Pagos row 3, the same numbers Nivel2Cobros and Nivel2Pagos write into
                    // their own codigo column.
                    dtFlujo.Rows[0][i] = 1;
                    dtFlujo.Rows[1][i] = 2;
                    dtFlujo.Rows[2][i] = 3;
                    dtFlujo.Rows[3][i] = 4;
                    dtFlujo.Rows[4][i] = 5;
                }
                else
                {

                    string[] cadena;
                    // Period headers are turned back into date parts: for a header such as '2q
                    // Mar-2021' the three-character prefix is removed and the rest split on '-'
                    // into ['Mar', '2021']; monthly headers have no prefix and are split directly.
                    if (modo != MODO_MENSUAL)
                    {
                        cadena = dtFlujo.Columns[i].ColumnName.ToString().Remove(0, 3).Split('-');
                    }
                    else
                    {
                        cadena = dtFlujo.Columns[i].ColumnName.ToString().Split('-');
                    }
                    #region Modo Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        // The first period column starts at fechaIni itself rather than at the
                        // start of its month, so days before fechaIni are left to Anteriores. When
                        // there is a single period column this branch is taken, and its range then
                        // ends at fechaFin.
                        if (i == 2)
                        {
                            // Each period column opens with the previous column's Saldo acumulado;
                            // for the first one that is the net amount of Anteriores.
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 2 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 2 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);

                        }
                        else if (i == maxColumna - 2)
                        {
                            // The last of several monthly columns runs from the first of its month
                            // to fechaFin, leaving later days to Posteriores; with fechaFin on 10
                            // February 2021 the range is 1 to 10 February.
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, FechaIni(cadena), fechaFin, objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, FechaIni(cadena), fechaFin, objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                        else
                        {
                            // Columns between the first and the last cover their whole month, from
                            // FechaIni to FechaFin of the parsed header; a running balance of 300
                            // with cobros 1000 and pagos 400 closes this column at 900.
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }

                    }
                    #endregion

                    #region modo Quincenal
                    if (modo == MODO_15_DIAS)
                    {
                        if (i == 2)
                        {
                            // For a range starting after the 15th the first column is half 2, so b
                            // is set to 3 (month end) and y to 3, which makes the step after this
                            // column reset x, b and y to half 1 of the next month. esInicial
                            // limits this to one time.
                            if (fechaIni.Day > 15)
                            {
                                if (esInicial)
                                {
                                    b = 3;
                                    y = 2;
                                    y = y + 1;
                                    esInicial = false;
                                }
                            }

                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            // The first column runs from fechaIni to the end of its half-month:
                            // index 1 (the 15th) or index 3 (month end), or to fechaFin when it is
                            // also the last column.
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 2 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 2 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                        else if (i == maxColumna - 2 )
                        {
                            // The last of several half-month columns starts at its half's first
                            // day, Quincenas[x], and ends at fechaFin; if fechaFin is 10 April and
                            // the header is half 1 of April, x is 0 and the range is 1 to 10
                            // April.
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                        else
                        {
                            //ordinales  de inicio x = 0,2,4 ,etc
                            //ordinales de fin de la quincena  b= 1,3,5,etc
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            // Middle columns span their whole half: x = 0 with b = 1 gives the 1st
                            // to the 15th, and x = 2 with b = 3 the 16th to month end.
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                    }
                    #endregion

                    #region modo Semanal
                    if (modo == MODO_SEMANAL)
                    {
                        // The first weekly column sets k and l to fechaIni's slot and z to match
                        // the header pass; for days 1 to 7 the initial k = 0, l = 1 and z = 1
                        // stay.
                        if (i == 2)
                        {

                            // Days 8 to 15 lie in slot 2, so l = 3 ends the first column on the
                            // 15th; z = 2 and k = 2 make the step after this column give k = 4, l
                            // = 5 and z = 3, the bounds of slot 3.
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                l = 3;
                                k = 2;
                                z = 1;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                // Days 16 to 22 lie in slot 3: l = 5 ends the column on the 22nd,
                                // and the step afterwards leaves k = 6, l = 7 and z = 4 for slot
                                // 4.
                                l = 5;
                                k = 4;
                                z = 2;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22)
                            {
                                // Day 23 onward lies in slot 4: l = 7 ends the column at month
                                // end, and the step afterwards takes z to 5, which resets k, l and
                                // z to slot 1 of the next month.
                                if (esInicial2)
                                {
                                    l = 7;
                                    k = 6;
                                    z = 3;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                            }

                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            // The first weekly column starts at fechaIni itself, so earlier days
                            // of its slot go to Anteriores; with fechaIni on 10 May it runs to 15
                            // May, or to fechaFin when it is also the last period column.
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 2 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 2 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                         else if (i == maxColumna - 2)
                        {
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            // The last of several weekly columns runs from its slot's first day,
                            // Semanas[k], to fechaFin.
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                        else
                        {
                            dtFlujo.Rows[0][i] = Convert.ToDecimal(dtFlujo.Rows[4][i - 1]);
                            // Middle weekly columns span a whole slot, from Semanas[k] to
                            // Semanas[l].
                            dtFlujo.Rows[1][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtFlujo.Rows[2][i] = FlujoCajaDataBase.getRangosNivel1(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtFlujo.Rows[3][i] = Convert.ToDecimal(dtFlujo.Rows[1][i]) - Convert.ToDecimal(dtFlujo.Rows[2][i]);
                            dtFlujo.Rows[4][i] = Convert.ToDecimal(dtFlujo.Rows[0][i]) + Convert.ToDecimal(dtFlujo.Rows[3][i]);
                        }
                    }
                    #endregion

                    // Counters step after each period column: from x = 0, b = 1, y = 1 the step
                    // gives 2, 3 and 2, the second half of the month; the next step takes y to 3
                    // and resets all three for half 1 of the following month. The month itself
                    // comes from the next column's header, not from these counters.
                    if (modo == MODO_15_DIAS)
                    {
                        x = x + 2;
                        b = b + 2;
                        y = y + 1;
                        if (y > 2)
                        {
                            x = 0;
                            b = 1;
                            y = 1;
                        }
                    }
                    else if (modo == MODO_SEMANAL)
                    {
                        // Weekly counters move two indices per slot: from k = 0, l = 1, z = 1 the
                        // steps give slots 2, 3 and 4, and past slot 4 they reset to slot 1; month
                        // and year come from the next column's header.
                        k = k + 2;
                        l = l + 2;
                        z = z + 1;
                        if (z > 4)
                        {
                            k = 0;
                            l = 1;
                            z = 1;
                        }
                    }

                }
            }
            return dtFlujo;
        }
        #endregion 

        #region NIVEL02
        /// <summary>
        /// Builds the table named Cobros with one row per category, Obras, Promociones and Sin
        /// Centro, over the same period columns as Nivel1, with each cell queried on the cobros
        /// view. There is no running balance here, so each cell stands alone; after Posteriores
        /// come a codigo column set to 2 and a codigorel column numbering the rows 1 to 3.
        /// </summary>
        public static DataTable Nivel2Cobros(string empresa, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            /*Cargamos Columnas*/
            smodo = modo;
            // The column count must come from the current mode, which Periodo reads from the smodo
            // stored just above.
            int numColumnas = Periodo(fechaIni, fechaFin);
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;
            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;
            
            DataTable dtCobros = new DataTable("Cobros");
            // Column 0, named Cobros, holds the category labels; Anteriores follows at index 1 and
            // period columns start at index 2.
            dtCobros.Columns.Add(new DataColumn("Cobros", typeof (string)));
            dtCobros.Columns.Add(new DataColumn("Anteriores", typeof (decimal)));

            for (int i = 0; i < numColumnas; i++)
            {
                #region modalidad Mensual
                // Same month, half-month and slot headers as in Nivel1, built the same way, so the
                // fill pass below can parse them the same way.
                if (modo == MODO_MENSUAL)
                {
                    if (numMes > 12)
                    {
                        numMes = 01;
                        numAno = numAno + 1;
                    }

                    dtCobros.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                    numMes = numMes + 1;
                }
                #endregion
                #region modalidad Quincenal
                if (modo == MODO_15_DIAS)
                {
                    if (y <= 2)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                        

                        // Starting after the 15th, the first header is half 2 of fechaIni's month;
                        // later headers alternate halves and move to the next month after half 2.
                        if (fechaIni.Day > 15 && esInicial != false)
                        {
                            y = 2;
                            dtCobros.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                            esInicial = false;
                        }
                        else
                        {
                            dtCobros.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                        }
                       
                    }

                    if (y > 2)
                    {
                        y = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
                #region modalidad Semanal
                if (modo == MODO_SEMANAL)
                {
                  
                    if (z <= 4)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }
                        // Slot of the first weekly header from fechaIni.Day: 8 to 15 slot 2, 16 to
                        // 22 slot 3, 23 onward slot 4, otherwise slot 1.
                        if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                        {
                            z = 2;
                            dtCobros.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                        {
                            z = 3;
                            dtCobros.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 22 && esInicial2 != false)
                        {
                            z = 4;
                            dtCobros.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else
                        {
                            dtCobros.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                        }

                       
                    }
                    if (z > 4)
                    {
                        z = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
            }

            // Three trailing columns here, one more than in Nivel1, so each offset from the end
            // shifts: codigorel is maxColumna, codigo maxColumna - 1, Posteriores maxColumna - 2
            // and the last period column maxColumna - 3.
            dtCobros.Columns.Add(new DataColumn("Posteriores", typeof (decimal)));
            dtCobros.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtCobros.Columns.Add(new DataColumn("codigorel", typeof(string)));
            // Three empty rows are created up front for the three categories, so cells can be set
            // by index.
            for (int i = 0; i < 3; i++)
            {
                DataRow dr = dtCobros.NewRow();
                dtCobros.Rows.Add(dr);
            }
            /*Fin de Cargar columnas*/
            int maxColumna = dtCobros.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // Half-month and weekly indices start at the first slot and are reset along with y, z
            // and the flags so the fill pass repeats the header cycle.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            z = 1;
            y = 1;
            esInicial = true;
            esInicial2 = true;

            for (int i = 0; i <= maxColumna; i++)
            {
                // Labels fix the meaning of each row; the Obras, Promocion and SinCentro queries
                // below are matched to rows 0, 1 and 2 in that order.
                if (i == 0)
                {
                    dtCobros.Rows[0][i] = "Obras";
                    dtCobros.Rows[1][i] = "Promociones";
                    dtCobros.Rows[2][i] = "Sin Centro";

                }
                else if (i == 1)
                {
                    // Anteriores for each category is queried with fechaIni on the cobros view,
                    // one call per row.
                    dtCobros.Rows[0][i] = FlujoCajaDataBase.getAnteriorObras(empresa, VISTA_COBROS, fechaIni, objBBDD);
                    dtCobros.Rows[1][i] = FlujoCajaDataBase.getAnteriorPromocion(empresa, VISTA_COBROS, fechaIni, objBBDD);
                    dtCobros.Rows[2][i] = FlujoCajaDataBase.getAnteriorSinCentro(empresa, VISTA_COBROS, fechaIni, objBBDD);

                }
                else if (i == maxColumna - 2)
                {
                    // Posteriores uses fechaFin with each category's own Posterior query.
                    dtCobros.Rows[0][i] = FlujoCajaDataBase.getObrasPosterior(empresa, VISTA_COBROS, fechaFin, objBBDD);
                    dtCobros.Rows[1][i] = FlujoCajaDataBase.getPromocionPosterior(empresa, VISTA_COBROS, fechaFin, objBBDD);
                    dtCobros.Rows[2][i] = FlujoCajaDataBase.getSinCentroPosterior(empresa, VISTA_COBROS, fechaFin, objBBDD);
                }
                else if (i == maxColumna - 1)
                {
                    // codigo is 2 in every row, the number Nivel1 gives its + Cobros row.
                    dtCobros.Rows[0][i] = 2;
                    dtCobros.Rows[1][i] = 2;
                    dtCobros.Rows[2][i] = 2;
                }
                else if (i == maxColumna)
                {
                    // codigorel numbers the categories 1 for Obras, 2 for Promociones and 3 for
                    // Sin Centro; the Nivel3 builders write the same numbers into their codigorel
                    // column.
                    dtCobros.Rows[0][i] = 1;
                    dtCobros.Rows[1][i] = 2;
                    dtCobros.Rows[2][i] = 3;
                }
                else
                {

                    string[] cadena;
                    if (modo != MODO_MENSUAL)
                    {
                        // Removes the three-character 'q' or 's' prefix from non-monthly headers
                        // before splitting, leaving the month abbreviation and the year.
                        cadena = dtCobros.Columns[i].ColumnName.ToString().Remove(0, 3).Split('-');
                    }
                    else
                    {
                        cadena = dtCobros.Columns[i].ColumnName.ToString().Split('-');
                    }
                    #region modo Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        // The first period column starts at fechaIni and ends at its month end, or at
                        // fechaFin when it is also the last period column.
                        if (i == 2)
                        {
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);

                        }
                        else if (i == maxColumna - 3)
                        {
                            // With more than one monthly column the last one starts at its month's
                            // first day and stops at fechaFin; maxColumna - 3 is the last period
                            // column in this layout.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, FechaIni(cadena), fechaFin, objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, FechaIni(cadena), fechaFin, objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, FechaIni(cadena), fechaFin, objBBDD);
                        }
                        else
                        {
                            // Whole-month range for middle columns; the three category queries
                            // share the same bounds.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                        }

                    }
                    #endregion

                    #region modo Quincenal
                    if (modo == MODO_15_DIAS)
                    {
                        if (i == 2)
                        {
                            // A start after the 15th makes the first column end at month end (b =
                            // 3) and pushes y to 3, so the step after this column resets to half 1
                            // of the next month.
                            if (fechaIni.Day > 15)
                            {
                                if (esInicial)
                                {
                                    b = 3;
                                    y = 2;
                                    y = y + 1;
                                    esInicial = false;
                                }
                            }

                            // The first half-month column begins at fechaIni and ends at
                            // Quincenas[b], or at fechaFin when it is also the last period column;
                            // with fechaIni on 5 July 2021 it runs from 5 to 15 July.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                        }
                        else if (i == maxColumna - 3)
                        {
                            // The last of several half-month columns runs from Quincenas[x] to
                            // fechaFin.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                        }
                        else
                        {
                            //ordinales  de inicio x = 0,2,4 ,etc
                            //ordinales de fin de la quincena  b= 1,3,5,etc
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            // Middle half-month columns use x and b as start and end; x = 2 with b
                            // = 3 is the 16th to month end.
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                        }
                    }
                    #endregion

                    #region modo Semanal
                    if (modo == MODO_SEMANAL)
                    {
                        // The first weekly column sets k, l and z from fechaIni.Day as the header
                        // pass did, so the step after it leaves the bounds of the next slot.
                        if (i == 2)
                        {
                        
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                l = 3;
                                k = 2;
                                z = 1;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                l = 5;
                                k = 4;
                                z = 2;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22)
                            {
                                if (esInicial2)
                                {
                                    l = 7;
                                    k = 6;
                                    z = 3;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                            }

                            // From fechaIni to the end of its slot, Semanas[l], or to fechaFin
                            // when it is the only period column; fechaIni on 18 August gives 18 to
                            // 22 August.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                        }
                           else if (i == maxColumna - 3)
                        {
                            // The last of several weekly columns runs from Semanas[k] to fechaFin.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Whole-slot range for weekly columns between the first and the last.
                            dtCobros.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtCobros.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtCobros.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_COBROS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                        }
                    }
                    #endregion
                    // Per-column step of the half-month or weekly counters; it sits inside the
                    // branch for period columns, so the fixed columns do not step it.
                    if (modo == MODO_15_DIAS)
                    {
                        x = x + 2;
                        b = b + 2;
                        y = y + 1;
                        if (y > 2)
                        {
                            x = 0;
                            b = 1;
                            y = 1;
                        }
                    }
                    else if (modo == MODO_SEMANAL)
                    {
                        k = k + 2;
                        l = l + 2;
                        z = z + 1;
                        if (z > 4)
                        {
                            k = 0;
                            l = 1;
                            z = 1;
                        }
                    }

                }
            }
            return dtCobros;
        }

       
        /// <summary>
        /// Mirror of Nivel2Cobros for the pagos view: the table is named Pagos, each query passes
        /// VISTA_PAGOS and codigo is 3 instead of 2; layout, row order, codigorel values and period
        /// logic are the same.
        /// </summary>
        public static DataTable Nivel2Pagos(string empresa, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            /*Cargamos Columnas*/
            smodo = modo;
            // smodo, stored just above, drives Periodo's count here as well.
            int numColumnas = Periodo(fechaIni, fechaFin);
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;
            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;

            DataTable dtPagos = new DataTable("Pagos");
            // Column 0 is named Pagos and carries the category labels.
            dtPagos.Columns.Add(new DataColumn("Pagos", typeof (string)));
            dtPagos.Columns.Add(new DataColumn("Anteriores", typeof (decimal)));

            for (int i = 0; i < numColumnas; i++)
            {
                #region modalidad Mensual
                // Monthly headers wrap to month 1 of the next year once numMes passes 12.
                if (modo == MODO_MENSUAL)
                {
                    if (numMes > 12)
                    {
                        numMes = 01;
                        numAno = numAno + 1;
                    }
                    
                    dtPagos.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                    numMes = numMes + 1;
                }
                #endregion
                #region modalidad Quincenal
                if (modo == MODO_15_DIAS)
                {
                    if (y <= 2)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                        

                        // For a start after the 15th the first half-month header is half 2;
                        // esInicial stops this branch after that header.
                        if (fechaIni.Day > 15 && esInicial != false)
                        {
                            y = 2;
                            dtPagos.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                            esInicial = false;
                        }
                        else
                        {
                            dtPagos.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                        }
                        
                    }

                    // y past 2 means both halves of the month have headers, so the month advances.
                    if (y > 2)
                    {
                        y = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
                #region modalidad Semanal
                if (modo == MODO_SEMANAL)
                {
                    
                    if (z <= 4)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }
                        // First weekly header in the slot holding fechaIni.Day, as in the other
                        // builders.
                        if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                        {
                            z = 2;
                            dtPagos.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                        {
                            z = 3;
                            dtPagos.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 22 && esInicial2 != false)
                        {
                            z = 4;
                            dtPagos.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else
                        {
                            dtPagos.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                        }

                       
                    }
                    // After four slots the month advances and z returns to 1.
                    if (z > 4)
                    {
                        z = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
            }

            // Posteriores, codigo and codigorel close the layout, so the last period column sits
            // three places before maxColumna.
            dtPagos.Columns.Add(new DataColumn("Posteriores", typeof (decimal)));
            dtPagos.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtPagos.Columns.Add(new DataColumn("codigorel", typeof(string)));
            for (int i = 0; i < 3; i++)
            {
                DataRow dr = dtPagos.NewRow();
                dtPagos.Rows.Add(dr);
            }
            /*Fin de Cargar columnas*/
            int maxColumna = dtPagos.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // Counters restart at the first half-month and first slot before the fill pass.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            z = 1;
            y = 1;
            esInicial = true;
            esInicial2 = true;

            // Cells are filled left to right so the period counters step in the same order as the
            // headers were written.
            for (int i = 0; i <= maxColumna; i++)
            {
                if (i == 0)
                {
                    dtPagos.Rows[0][i] = "Obras";
                    dtPagos.Rows[1][i] = "Promociones";
                    dtPagos.Rows[2][i] = "Sin Centro";

                }
                else if (i == 1)
                {
                    // Anteriores per category, queried with fechaIni on the pagos view.
                    dtPagos.Rows[0][i] = FlujoCajaDataBase.getAnteriorObras(empresa, VISTA_PAGOS, fechaIni, objBBDD);
                    dtPagos.Rows[1][i] = FlujoCajaDataBase.getAnteriorPromocion(empresa, VISTA_PAGOS, fechaIni, objBBDD);
                    dtPagos.Rows[2][i] = FlujoCajaDataBase.getAnteriorSinCentro(empresa, VISTA_PAGOS, fechaIni, objBBDD);

                }
                else if (i == maxColumna - 2)
                {
                    // Posteriores per category, queried with fechaFin.
                    dtPagos.Rows[0][i] = FlujoCajaDataBase.getObrasPosterior(empresa, VISTA_PAGOS, fechaFin, objBBDD);
                    dtPagos.Rows[1][i] = FlujoCajaDataBase.getPromocionPosterior(empresa, VISTA_PAGOS, fechaFin, objBBDD);
                    dtPagos.Rows[2][i] = FlujoCajaDataBase.getSinCentroPosterior(empresa, VISTA_PAGOS, fechaFin, objBBDD);
                }
                else if (i == maxColumna - 1)
                {
                    // codigo 3 is the number of Nivel1's - Pagos row.
                    dtPagos.Rows[0][i] = 3;
                    dtPagos.Rows[1][i] = 3;
                    dtPagos.Rows[2][i] = 3;
                }
                else if (i == maxColumna)
                {
                    // codigorel 1 to 3 marks Obras, Promociones and Sin Centro.
                    dtPagos.Rows[0][i] = 1;
                    dtPagos.Rows[1][i] = 2;
                    dtPagos.Rows[2][i] = 3;
                }
                else
                {

                    string[] cadena;
                    if (modo != MODO_MENSUAL)
                    {
                        // Header parts for non-monthly modes after removing the prefix: '1s
                        // Oct-2021' becomes ['Oct', '2021'].
                        cadena = dtPagos.Columns[i].ColumnName.ToString().Remove(0, 3).Split('-');
                    }
                    else
                    {
                        cadena = dtPagos.Columns[i].ColumnName.ToString().Split('-');
                    }
                    #region modo Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        // The first monthly column starts at fechaIni and ends at its month end,
                        // or at fechaFin when it is also the last period column.
                        if (i == 2)
                        {
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);

                        }
                        else if (i == maxColumna - 3)
                        {
                            // The last of several monthly columns, from its month's first day to
                            // fechaFin.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, FechaIni(cadena), fechaFin, objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, FechaIni(cadena), fechaFin, objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, FechaIni(cadena), fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle monthly columns query the whole month.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, FechaIni(cadena), FechaFin(cadena), objBBDD);
                        }

                    }
                    #endregion
                    #region modo Quincenal
                    if (modo == MODO_15_DIAS)
                    {
                        // When fechaIni is after the 15th, b moves to 3 and y to 3, so the first
                        // column ends at month end and the next one is half 1 of the following
                        // month.
                        if (i == 2)
                        {
                            if (fechaIni.Day > 15)
                            {
                                if (esInicial)
                                {
                                    b = 3;
                                    y = 2;
                                    y = y + 1;
                                    esInicial = false;
                                }
                            }

                            // First half-month column from fechaIni, ending at the 15th or at
                            // month end as b selects, or at fechaFin when it is also the last.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                        }
                        else if (i == maxColumna - 3)
                        {
                            // Last of several half-month columns, from the half's first day to
                            // fechaFin.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                        }
                        else
                        {
                            //ordinales  de inicio x = 0,2,4 ,etc
                            //ordinales de fin de la quincena  b= 1,3,5,etc
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            // Middle half-month columns query Quincenas[x] to Quincenas[b].
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                        }
                    }
                    #endregion
                    // Weekly fill, with the same starting slot and k, l indices as the other
                    // builders.
                    if (modo == MODO_SEMANAL)
                    {
                        if (i == 2)
                        {
                            // k, l and z are set from fechaIni.Day so that after this column's
                            // step they point at the slot following fechaIni's.
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                l = 3;
                                k = 2;
                                z = 1;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                l = 5;
                                k = 4;
                                z = 2;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22)
                            {
                                if (esInicial2)
                                {
                                    l = 7;
                                    k = 6;
                                    z = 3;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                            }
                             
                            // First weekly column from fechaIni to the end of its slot, or to
                            // fechaFin if it is the only period column.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, fechaIni, (i == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                        }
                        else if (i == maxColumna - 3)
                        {
                            // Last of several weekly columns, from Semanas[k] to fechaFin.
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Whole slots in between, Semanas[k] to Semanas[l].
                            dtPagos.Rows[0][i] = FlujoCajaDataBase.getRangoObras(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtPagos.Rows[1][i] = FlujoCajaDataBase.getRangoPromocion(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            dtPagos.Rows[2][i] = FlujoCajaDataBase.getRangoSinCentro(empresa, VISTA_PAGOS, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                        }
                    }
                    // Counter step after each period column; the reset at y > 2 or z > 4 falls
                    // where the header pass moved on to the next month.
                    if (modo == MODO_15_DIAS)
                    {
                        x = x + 2;
                        b = b + 2;
                        y = y + 1;
                        if (y > 2)
                        {
                            x = 0;
                            b = 1;
                            y = 1;
                        }
                    }
                    else if (modo == MODO_SEMANAL)
                    {
                        k = k + 2;
                        l = l + 2;
                        z = z + 1;
                        if (z > 4)
                        {
                            k = 0;
                            l = 1;
                            z = 1;
                        }
                    }

                }
            }
            return dtPagos;
        }
        #endregion

        #region Niveles 3

        #region Obras
        /// <summary>
        /// Builds a per-key table for the Obras category on the view given in vista: one row for
        /// each first-column value returned by the before, range and after queries, with the same
        /// period columns as the other levels. Cells start at 0 and are overwritten with the amount
        /// of any query row whose first column equals the row's key. codigo holds 2 for the cobros
        /// view and 3 otherwise, and codigorel holds 1.
        /// </summary>
        public static DataTable Nivel3Obras(string empresa, string vista, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            DataTable dtObras;
            // Only the table name is chosen here; the same exact comparison with VISTA_COBROS also
            // decides codigo below.
            if (vista == VISTA_COBROS)
            {
                dtObras = new DataTable("ObrasCobros");
            }
            else
            {
                dtObras = new DataTable("ObrasPagos");
            }

            /*Cargamos Columnas*/
            smodo = modo; 
            // Periodo reads the smodo stored just above to size the period block.
            int numColumnas = Periodo(fechaIni, fechaFin);
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;

            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;

            // Column 0, named with a single space, holds each row's key; the later loops skip it
            // by that name, so renaming it would let the zero fill and the amount copies overwrite
            // the keys.
            dtObras.Columns.Add(new DataColumn(" ", typeof (string)));
            dtObras.Columns.Add(new DataColumn("Anteriores", typeof (decimal)));

            for (int i = 0; i < numColumnas; i++)
            {
                #region modalidad Mensual
                // Monthly headers as in the other builders, with the wrap to January checked
                // before each header.
                if (modo == MODO_MENSUAL)
                {
                    if (numMes > 12)
                    {
                        numMes = 01;
                        numAno = numAno + 1;
                    }

                    dtObras.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                    numMes = numMes + 1;
                }
                #endregion
                #region modalidad Quincenal
                if (modo == MODO_15_DIAS)
                {
                    if (y <= 2)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }
                      
                        // First half-month header from fechaIni.Day, applied once through
                        // esInicial.
                        if (fechaIni.Day > 15 && esInicial != false)
                        {
                            y = 2;
                            dtObras.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                            esInicial = false;
                        }
                        else
                        {
                            dtObras.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                        }
                        
                    }
                    
                    if (y > 2)
                    {
                        y = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
                #region modalidad Semanal
                if (modo == MODO_SEMANAL)
                {
                   
                    if (z <= 4)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                         
                        // The first weekly header starts in fechaIni's slot and the rest follow
                        // slot by slot.
                        if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                        {
                            z = 2;
                            dtObras.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                        {
                            z = 3;
                            dtObras.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 22 && esInicial2 != false)
                        {
                            z = 4;
                            dtObras.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else
                        {
                            dtObras.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                        }

                       
                    }
                    if (z > 4)
                    {
                        z = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
            }
            

            // Trailing Posteriores, codigo and codigorel: with n periods the table has n + 5
            // columns, so Columns.Count - 4 is the last period column used in the fill loop.
            dtObras.Columns.Add(new DataColumn("Posteriores", typeof (decimal)));
            dtObras.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtObras.Columns.Add(new DataColumn("codigorel", typeof(string)));
            /*Fin de Cargar columnas*/
            int maxColumna = dtObras.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // maxColumna, just above, is the index of codigorel. Half-month and weekly bounds
            // start at the first slot and are stepped in the period-column loop further down.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            y = 1;
            z = 1;
            esInicial = true;
            esInicial2 = true;

            // Rows of these results are read as key in column 0 and amount in column 1 below;
            // Difference also needs the three to share column count and types.
            DataTable dtInicio = FlujoCajaDataBase.getObrasAnteriorNivel3(empresa, vista, fechaIni, objBBDD);
            DataTable dtRango = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, fechaIni, fechaFin, objBBDD);
            DataTable dtPosterior = FlujoCajaDataBase.getObrasPosteriorNivel3(empresa, vista, fechaFin, objBBDD);
            // Collects keys: Difference(dtRango, dtInicio) keeps each range row and adds
            // before-only keys, then the second call adds after-only keys. With range keys O1 and
            // O2, before keys O2 and O3, and after key O4, the rows are O1, O2, O3 and O4 in that
            // order. A key repeated within one result gives repeated rows.
            DataTable dtTemp = Difference(dtRango, dtInicio);
            DataTable dtFinal = Difference(dtTemp, dtPosterior);
            // One row per collected key; the table starts with no rows, so the new row is at index
            // i and can be addressed that way.
            for (int i = 0; i < dtFinal.Rows.Count; i++)
            {
                DataRow dr = dtObras.NewRow();
                dtObras.Rows.Add(dr);
                dtObras.Rows[i][0] = dtFinal.Rows[i][0];
                // codigo, at maxColumna - 1, is 2 for the cobros view and 3 for any other vista.
                if (vista == VISTA_COBROS)
                {
                    dtObras.Rows[i][maxColumna - 1] = 2;
                }
                else
                {
                    dtObras.Rows[i][maxColumna - 1] = 3;
                }
                // codigorel 1 marks the Obras category, the same number as the Obras row of
                // Nivel2.
                dtObras.Rows[i][maxColumna] = 1;
            }

            // Each numeric column, Anteriores, the periods and Posteriores, is set to 0 so keys
            // missing from a column's query still show an amount; the three text columns are
            // skipped by name.
            foreach (DataColumn column in dtObras.Columns)
            {
                if (column.ColumnName != " " && column.ColumnName != "codigorel" && column.ColumnName != "codigo")
                {
                    foreach (DataRow row in dtObras.Rows)
                    {
                        row[column.ColumnName] = 0;
                    }
                }

            }
            // Anteriores amounts are copied by key from a fresh before query with fechaIni. Keys
            // are compared as exact text with no trimming, every table row with the key gets the
            // value, and if the query holds the key twice the later row's amount stays.
            foreach (DataColumn column in dtObras.Columns)
            {
                if (column.ColumnName == "Anteriores")
                {
                    DataTable dt = new DataTable();
                    dt = FlujoCajaDataBase.getObrasAnteriorNivel3(empresa, vista, fechaIni, objBBDD);
                    foreach (DataRow row in dt.Rows)
                    {
                        string col0 = row[0].ToString();
                        foreach (DataRow dr in dtObras.Rows)
                        {
                            if (dr[0].ToString() == col0)
                            {
                                dr[column.ColumnName] = row[1];
                            }
                        }
                    }
                }
            }

            // Posteriores amounts come the same way from the after query with fechaFin.
            foreach (DataColumn column in dtObras.Columns)
            {
                if (column.ColumnName == "Posteriores")
                {
                    DataTable dt = new DataTable();
                    dt = FlujoCajaDataBase.getObrasPosteriorNivel3(empresa, vista, fechaFin, objBBDD);
                    foreach (DataRow row in dt.Rows)
                    {
                        string col0 = row[0].ToString();
                        foreach (DataRow dr in dtObras.Rows)
                        {
                            if (dr[0].ToString() == col0)
                            {
                                dr[column.ColumnName] = row[1];
                            }
                        }
                    }
                }
            }

            // Every column not named among the five fixed names is a period column. foreach visits
            // columns in ordinal order, so the counters step through the periods in the order
            // their headers were written.
            foreach (DataColumn column in dtObras.Columns)
            {
                if (column.ColumnName != " " && column.ColumnName != "Anteriores" && column.ColumnName != "Posteriores" && column.ColumnName != "codigorel" && column.ColumnName != "codigo")
                {
                    string[] cadena;
                    // Header back to [month abbreviation, year], removing the three-character
                    // prefix when the mode is not monthly.
                    if (modo != MODO_MENSUAL)
                    {
                        cadena = column.ColumnName.ToString().Remove(0, 3).Split('-');
                    }
                    else
                    {
                        cadena = column.ColumnName.ToString().Split('-');
                    }

                    #region modo Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        DataTable dt = new DataTable();
                        // Ordinal 2 is the first period column and Columns.Count - 4 the last; a
                        // single period column meets both tests, and its range is fechaIni to
                        // fechaFin.
                        if (column.Ordinal == 2)
                        {
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtObras.Columns.Count - 4 ? fechaFin : FechaFin(cadena)), objBBDD);
                        }
                        else if (column.Ordinal == dtObras.Columns.Count - 4)
                        {
                            // Last monthly column, from its month's first day to fechaFin.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, FechaIni(cadena), fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle monthly column, the whole month.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, FechaIni(cadena), FechaFin(cadena), objBBDD);
                        }

                        // Each query row sets this column for the table rows with the same key;
                        // keys the query does not return keep their 0.
                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtObras.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion

                    #region modo Quincenal
                    if (modo == MODO_15_DIAS)
                    {
                        DataTable dt = new DataTable();
                        if (column.Ordinal == 2)
                        {
                            // When fechaIni is after the 15th the first column is half 2: b = 3
                            // ends it at month end, and y = 3 makes the step after it restart at
                            // half 1 of the next month.
                            if (fechaIni.Day > 15)
                            {
                                if (esInicial)
                                {
                                    b = 3;
                                    y = 2;
                                    y = y + 1;
                                    esInicial = false;
                                }
                            }
                            // The first half-month column starts at fechaIni; with fechaIni on 20
                            // January it runs to 31 January, unless it is also the last period
                            // column, when it stops at fechaFin.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtObras.Columns.Count - 4 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                        }
                        else if (column.Ordinal == dtObras.Columns.Count - 4)
                        {
                            // Last of several half-month columns, Quincenas[x] to fechaFin.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle half-month columns: x and b select the 1st to the 15th or the
                            // 16th to month end.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                        }

                        // Amounts are copied by exact key text, as for Anteriores.
                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtObras.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion

                    #region modo Semanal
                    if (modo == MODO_SEMANAL)
                    {
                        DataTable dt = new DataTable();
                        if (column.Ordinal == 2)
                        {
                            // k, l and z come from fechaIni.Day so the first column ends at its
                            // slot's end and the following step lands on the next slot.
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                l = 3;
                                k = 2;
                                z = 1;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                l = 5;
                                k = 4;
                                z = 2;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22)
                            {
                                if (esInicial2)
                                {
                                    l = 7;
                                    k = 6;
                                    z = 3;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                            }

                            // First weekly column, fechaIni to Semanas[l]; with fechaIni on 25
                            // March, l = 7 gives 31 March.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtObras.Columns.Count - 4 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                        }
                        else if (column.Ordinal == dtObras.Columns.Count - 4)
                        {
                            // Last of several weekly columns, Semanas[k] to fechaFin.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle weekly columns cover a whole slot.
                            dt = FlujoCajaDataBase.getObrasRangoNivel3(empresa, vista, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                        }

                        // Rows whose key is missing from this slot's result keep 0.
                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtObras.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion
                    // Counter step after each period column, resetting where the headers moved to
                    // the next month; the fixed columns are skipped by the name check around this
                    // block and do not step.
                    if (modo == MODO_15_DIAS)
                    {
                        x = x + 2;
                        b = b + 2;
                        y = y + 1;
                        if (y > 2)
                        {
                            x = 0;
                            b = 1;
                            y = 1;
                        }
                    }
                    else if (modo == MODO_SEMANAL)
                    {
                        k = k + 2;
                        l = l + 2;
                        z = z + 1;
                        if (z > 4)
                        {
                            k = 0;
                            l = 1;
                            z = 1;
                        }
                    }
                }
            }

            return dtObras;
        }
        #endregion

        #region Promocion
        /// <summary>
        /// Same construction as Nivel3Obras with the Promocion queries, table names PromocionCobros
        /// or PromocionPagos, and codigorel 2, the number of the Promociones row in Nivel2.
        /// </summary>
        public static DataTable Nivel3Promocion(string empresa, string vista, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            DataTable dtPromocion;
            // Any vista other than VISTA_COBROS gets the pagos name and, below, codigo 3.
            if (vista == VISTA_COBROS)
            {
                dtPromocion = new DataTable("PromocionCobros");
            }
            else
            {
                dtPromocion = new DataTable("PromocionPagos");
            }

            /*Cargamos Columnas*/
            smodo = modo;
            // Periodo uses the smodo stored just above to size the period block.
            int numColumnas = Periodo(fechaIni, fechaFin);
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;

            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;

            // Key column named ' ', skipped by name in the later loops.
            dtPromocion.Columns.Add(new DataColumn(" ", typeof (string)));
            dtPromocion.Columns.Add(new DataColumn("Anteriores", typeof (decimal)));

            for (int i = 0; i < numColumnas; i++)
            {
                #region modalidad Mensual
                // Monthly header, wrapping to January of the next year after December.
                if (modo == MODO_MENSUAL)
                {
                    if (numMes > 12)
                    {
                        numMes = 01;
                        numAno = numAno + 1;
                    }

                    dtPromocion.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                    numMes = numMes + 1;
                }
                #endregion

                #region modalidad Quincenal
                if (modo == MODO_15_DIAS)
                {
                    if (y <= 2)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                        


                        // Half 2 comes first when fechaIni is past the 15th.
                        if (fechaIni.Day > 15 && esInicial != false)
                        {
                            y = 2;
                            dtPromocion.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                            esInicial = false;
                        }
                        else
                        {
                            dtPromocion.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                        }
                        
                    }

                    if (y > 2)
                    {
                        y = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion

                #region modalidad Semanal
                if (modo == MODO_SEMANAL)
                {
                   

                    if (z <= 4)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }
                        // First weekly header in fechaIni's slot.
                        if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                        {
                            z = 2;
                            dtPromocion.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                        {
                            z = 3;
                            dtPromocion.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 22 && esInicial2 != false)
                        {
                            z = 4;
                            dtPromocion.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else
                        {
                            dtPromocion.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                        }

                       
                    }
                    if (z > 4)
                    {
                        z = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
            }

            // Posteriores, codigo and codigorel, so Columns.Count - 4 is the last period column.
            dtPromocion.Columns.Add(new DataColumn("Posteriores", typeof (decimal)));
            dtPromocion.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtPromocion.Columns.Add(new DataColumn("codigorel", typeof(string)));
            /*Fin de Cargar columnas*/

            int maxColumna = dtPromocion.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // Indices into Quincenas and Semanas, reset before the fill along with y, z and the
            // flags.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            y = 1;
            z = 1;
            esInicial = true;
            esInicial2 = true;

            // Before, range and after queries for Promocion; column 0 of each is the key and
            // column 1 the amount read below.
            DataTable dtInicio = FlujoCajaDataBase.getPromocionAnteriorNivel3(empresa, vista, fechaIni, objBBDD);
            DataTable dtRango = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, fechaIni, fechaFin, objBBDD);
            DataTable dtPosterior = FlujoCajaDataBase.getPromocionPosteriorNivel3(empresa, vista, fechaFin, objBBDD);
            // The key set is the union of the three results, range rows first, built by two calls
            // to Difference.
            DataTable dtTemp = Difference(dtRango, dtInicio);
            DataTable dtFinal = Difference(dtTemp, dtPosterior);
            // A row per key, with codigo 2 or 3 by vista.
            for (int i = 0; i < dtFinal.Rows.Count; i++)
            {
                DataRow dr = dtPromocion.NewRow();
                dtPromocion.Rows.Add(dr);
                dtPromocion.Rows[i][0] = dtFinal.Rows[i][0];
                if (vista == VISTA_COBROS)
                {
                    dtPromocion.Rows[i][maxColumna - 1] = 2;
                }
                else
                {
                    dtPromocion.Rows[i][maxColumna - 1] = 3;
                }
                // codigorel 2 for Promocion.
                dtPromocion.Rows[i][maxColumna] = 2;
            }

            // Zero fill of Anteriores, periods and Posteriores in every row, leaving the key and
            // code columns.
            foreach (DataColumn column in dtPromocion.Columns)
            {
                if (column.ColumnName != " " && column.ColumnName != "codigorel" && column.ColumnName != "codigo")
                {
                    foreach (DataRow row in dtPromocion.Rows)
                    {
                        row[column.ColumnName] = 0;
                    }
                }

            }
            // Anteriores by exact key match from the before query with fechaIni.
            foreach (DataColumn column in dtPromocion.Columns)
            {
                if (column.ColumnName == "Anteriores")
                {
                    DataTable dt = new DataTable();
                    dt = FlujoCajaDataBase.getPromocionAnteriorNivel3(empresa, vista, fechaIni, objBBDD);
                    foreach (DataRow row in dt.Rows)
                    {
                        string col0 = row[0].ToString();
                        foreach (DataRow dr in dtPromocion.Rows)
                        {
                            if (dr[0].ToString() == col0)
                            {
                                dr[column.ColumnName] = row[1];
                            }
                        }
                    }
                }
            }

            // Posteriores by exact key match from the after query with fechaFin.
            foreach (DataColumn column in dtPromocion.Columns)
            {
                if (column.ColumnName == "Posteriores")
                {
                    DataTable dt = new DataTable();
                    dt = FlujoCajaDataBase.getPromocionPosteriorNivel3(empresa, vista, fechaFin, objBBDD);
                    foreach (DataRow row in dt.Rows)
                    {
                        string col0 = row[0].ToString();
                        foreach (DataRow dr in dtPromocion.Rows)
                        {
                            if (dr[0].ToString() == col0)
                            {
                                dr[column.ColumnName] = row[1];
                            }
                        }
                    }
                }
            }

            // Period columns in ordinal order, so the counters match the headers.
            foreach (DataColumn column in dtPromocion.Columns)
            {
                if (column.ColumnName != " " && column.ColumnName != "Anteriores" && column.ColumnName != "Posteriores" && column.ColumnName != "codigorel" && column.ColumnName != "codigo")
                {
                    string[] cadena;
                    // Removes the 'q' or 's' prefix before splitting the header on '-'.
                    if (modo != MODO_MENSUAL)
                    {
                        cadena = column.ColumnName.ToString().Remove(0, 3).Split('-');
                    }
                    else
                    {
                        cadena = column.ColumnName.ToString().Split('-');
                    }

                    #region modo Mensual
                    if (modo == MODO_MENSUAL)
                    {
                        DataTable dt = new DataTable();
                        // The first period column is ordinal 2 and Columns.Count - 4 the last; one
                        // column meeting both uses fechaIni to fechaFin.
                        if (column.Ordinal == 2)
                        {
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtPromocion.Columns.Count - 4 ? fechaFin : FechaFin(cadena)), objBBDD);
                        }
                        else if (column.Ordinal == dtPromocion.Columns.Count - 4)
                        {
                            // Last monthly column, from its month's first day to fechaFin.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, FechaIni(cadena), fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle monthly column, the whole month.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, FechaIni(cadena), FechaFin(cadena), objBBDD);
                        }


                        // Amounts copied to the rows with the same key; the rest keep 0.
                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtPromocion.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion

                    #region modo Quincenal
                    if (modo == MODO_15_DIAS)
                    {
                        DataTable dt = new DataTable();
                        if (column.Ordinal == 2)
                        {
                            // A start after the 15th sets b = 3 and y = 3, ending the first column
                            // at month end and resetting after it.
                            if (fechaIni.Day > 15)
                            {
                                if (esInicial)
                                {
                                    b = 3;
                                    y = 2;
                                    y = y + 1;
                                    esInicial = false;
                                }
                            }
                            // First half-month column from fechaIni to the 15th or month end, or
                            // to fechaFin if it is also the last.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtPromocion.Columns.Count - 4 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                        }
                        else if (column.Ordinal == dtPromocion.Columns.Count - 4)
                        {
                            // Last of several half-month columns, Quincenas[x] to fechaFin.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle half-month columns, Quincenas[x] to Quincenas[b].
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                        }

                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtPromocion.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion

                    #region modo Semanal
                    if (modo == MODO_SEMANAL)
                    {
                        DataTable dt = new DataTable();
                        if (column.Ordinal == 2)
                        {
                            // k, l and z set from fechaIni.Day so the step after this column
                            // points at the next slot.
                            if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                            {
                                l = 3;
                                k = 2;
                                z = 1;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                            {
                                l = 5;
                                k = 4;
                                z = 2;
                                z = z + 1;
                                esInicial2 = false;
                            }
                            else if (fechaIni.Day > 22)
                            {
                                if (esInicial2)
                                {
                                    l = 7;
                                    k = 6;
                                    z = 3;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                            }

                            // First weekly column, fechaIni to Semanas[l] or to fechaFin.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, fechaIni, (column.Ordinal == dtPromocion.Columns.Count - 4 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                        }
                        else if (column.Ordinal == dtPromocion.Columns.Count - 4)
                        {
                            // Last of several weekly columns, Semanas[k] to fechaFin.
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                        }
                        else
                        {
                            // Middle weekly columns, Semanas[k] to Semanas[l].
                            dt = FlujoCajaDataBase.getPromocionRangoNivel3(empresa, vista, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                        }

                        foreach (DataRow row in dt.Rows)
                        {
                            string col0 = row[0].ToString();
                            foreach (DataRow dr in dtPromocion.Rows)
                            {
                                if (dr[0].ToString() == col0)
                                {
                                    dr[column.ColumnName] = row[1];
                                }
                            }
                        }
                    }
                    #endregion
                    // Half-month counter step; y past 2 restarts at half 1.
                    if (modo == MODO_15_DIAS)
                    {
                        x = x + 2;
                        b = b + 2;
                        y = y + 1;
                        if (y > 2)
                        {
                            x = 0;
                            b = 1;
                            y = 1;
                        }
                    }
                    else if (modo == MODO_SEMANAL)
                    {
                        // Weekly counter step; z past 4 restarts at slot 1.
                        k = k + 2;
                        l = l + 2;
                        z = z + 1;
                        if (z > 4)
                        {
                            k = 0;
                            l = 1;
                            z = 1;
                        }
                    }
                }
            }

            return dtPromocion;
        }
        #endregion

        #region Sin Centro
        /// <summary>
        /// Builds a single-row table for the Sin Centro category on the given view: no keys are
        /// collected; one row labelled Sin Centro is filled with the getAnteriorSinCentro,
        /// getRangoSinCentro and getSinCentroPosterior queries used by Nivel2, with vista passed
        /// through. codigo is 2 for the cobros view and 3 otherwise, and codigorel is 3.
        /// </summary>
        public static DataTable Nivel3SinCentro(string empresa, string vista, DateTime fechaIni, DateTime fechaFin, string modo, BBDD objBBDD)
        {
            DataTable dtSinCentro;
            // Table name from vista; any vista other than VISTA_COBROS gives the pagos name.
            if (vista == VISTA_COBROS)
            {
                dtSinCentro = new DataTable("SinCentroCobros");
            }
            else
            {
                dtSinCentro = new DataTable("SinCentroPagos");
            }

            /*Cargamos Columnas*/
            smodo = modo;
            // Periodo reads smodo, stored just above.
            int numColumnas = Periodo(fechaIni, fechaFin);
            int numMes = fechaIni.Month;
            int numAno = fechaIni.Year;

            int y = 1;
            int z = 1;
            bool esInicial = true;
            bool esInicial2 = true;

            // Label column ' ' and Anteriores, then the periods, Posteriores, codigo and
            // codigorel.
            dtSinCentro.Columns.Add(new DataColumn(" ", typeof (string)));
            dtSinCentro.Columns.Add(new DataColumn("Anteriores", typeof(decimal)));

            for (int i = 0; i < numColumnas; i++)
            {
                #region modalidad Mensual
                // Monthly header, wrapping after December.
                if (modo == MODO_MENSUAL)
                {
                    if (numMes > 12)
                    {
                        numMes = 01;
                        numAno = numAno + 1;
                    }

                    dtSinCentro.Columns.Add(new DataColumn((VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                    numMes = numMes + 1;
                }
                #endregion
                #region modalidad Quincenal
                if (modo == MODO_15_DIAS)
                {
                    if (y <= 2)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }

                        // Half 2 first when fechaIni is past the 15th.
                        if (fechaIni.Day > 15 && esInicial != false)
                        {
                            y = 2;
                            dtSinCentro.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                            esInicial = false;
                        }
                        else
                        {
                            dtSinCentro.Columns.Add(new DataColumn(y.ToString() + "q " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            y = y + 1;
                        }
                        
                    }

                    if (y > 2)
                    {
                        y = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
                #region modalidad Semanal
                if (modo == MODO_SEMANAL)
                {
                   

                    if (z <= 4)
                    {
                        if (numMes > 12)
                        {
                            numMes = 01;
                            numAno = numAno + 1;
                        }
                        // First weekly header in fechaIni's slot.
                        if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                        {
                            z = 2;
                            dtSinCentro.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                        {
                            z = 3;
                            dtSinCentro.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else if (fechaIni.Day > 22 && esInicial2 != false)
                        {
                            z = 4;
                            dtSinCentro.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                            esInicial2 = false;
                        }
                        else
                        {
                            dtSinCentro.Columns.Add(new DataColumn(z.ToString() + "s " + (VelvoRia.LogicaNegocio.Enumerados.ToEmunMes(numMes)).ToString().Substring(0, 3) + "-" + numAno.ToString(), typeof (decimal)));
                            z = z + 1;
                        }

                       
                    }
                    if (z > 4)
                    {
                        z = 1;
                        numMes = numMes + 1;
                    }
                }
                #endregion
            }

            // Trailing columns; the last period column is maxColumna - 3 and Posteriores
            // maxColumna - 2.
            dtSinCentro.Columns.Add(new DataColumn("Posteriores", typeof(decimal)));
            dtSinCentro.Columns.Add(new DataColumn("codigo", typeof(string)));
            dtSinCentro.Columns.Add(new DataColumn("codigorel", typeof(string)));
            /*Fin de Cargar columnas*/
            int maxColumna = dtSinCentro.Columns.Count - 1; /*determinamos el numero maximo de columnas para iteracion*/
            // Quincenas and Semanas indices start at the first slot for the fill loop below.
            int x = 0; //para indicar la quincena inicial
            int b = 1; //para indicar la quincena final
            int k = 0; /// para indicar el inicio de la semana
            int l = 1; /// para indicar el final de la semana
            y = 1;
            z = 1;
            esInicial = true;
            esInicial2 = true;

            DataRow dr;
            // Runs once, for the table's single row.
            for (int i = 0; i < 1; i++)
            {
                dr = dtSinCentro.NewRow();
                dtSinCentro.Rows.Add(dr);
                // Cells are set left to right, so the counters step once per period column in
                // header order.
                for (int j = 0; j <= maxColumna; j++)
                {
                    if (j == 0)
                    {
                        // The row's label.
                        dtSinCentro.Rows[i][j] = "Sin Centro";
                    }
                    else if (j == 1)
                    {
                        // Anteriores from the Sin Centro before query with fechaIni on vista.
                        dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getAnteriorSinCentro(empresa, vista, fechaIni, objBBDD);
                    }
                    else if (j == maxColumna - 2)
                    {
                        // Posteriores from the Sin Centro after query with fechaFin.
                        dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getSinCentroPosterior(empresa, vista, fechaFin, objBBDD);
                    }
                    else if (j == maxColumna - 1)
                    {
                        // codigo 2 for the cobros view, 3 for any other vista.
                        if (vista == VISTA_COBROS)
                        {
                            dtSinCentro.Rows[i][j] = 2;
                        }
                        else
                        {
                            dtSinCentro.Rows[i][j] = 3;
                        }
                    }
                    else if (j == maxColumna)
                    {
                        // codigorel 3 for Sin Centro, as in the Sin Centro row of Nivel2.
                        dtSinCentro.Rows[i][j] = 3;
                    }
                    else
                    {
                        string[] cadena;
                        // Header parts, removing the 'q' or 's' prefix outside monthly mode.
                        if (modo != MODO_MENSUAL)
                        {
                            cadena = dtSinCentro.Columns[j].ColumnName.ToString().Remove(0, 3).Split('-');
                        }
                        else
                        {
                            cadena = dtSinCentro.Columns[j].ColumnName.ToString().Split('-');
                        }

                        #region modo Mensual
                        if (modo == MODO_MENSUAL)
                        {
                            // The first monthly column runs from fechaIni to its month end, or to
                            // fechaFin when it is also the last.
                            if (j == 2)
                            {
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, fechaIni, (j == maxColumna - 3 ? fechaFin : FechaFin(cadena)), objBBDD);
                            }
                            else if (j == maxColumna - 3)
                            {
                                // Last of several monthly columns, from its month's first day to
                                // fechaFin.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, FechaIni(cadena), fechaFin, objBBDD);
                            }
                            else
                            {
                                // Middle monthly columns, the whole month.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, FechaIni(cadena), FechaFin(cadena), objBBDD);
                            }

                        }
                        #endregion
                        #region modo Quincenal
                        if (modo == MODO_15_DIAS)
                        {
                            if (j == 2)
                            {
                                // After the 15th, b = 3 and y = 3 make the first column end at
                                // month end and reset after it.
                                if (fechaIni.Day > 15)
                                {
                                    if (esInicial)
                                    {
                                        b = 3;
                                        y = 2;
                                        y = y + 1;
                                        esInicial = false;
                                    }
                                }

                                // First half-month column from fechaIni, or to fechaFin when
                                // single.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, fechaIni, (j == maxColumna - 3 ? fechaFin : Quincenas(cadena[0], cadena[1])[b]), objBBDD);
                            }
                            else if (j == maxColumna - 3)
                            {
                                // Last of several half-month columns, Quincenas[x] to fechaFin.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, Quincenas(cadena[0], cadena[1])[x], fechaFin, objBBDD);
                            }
                            else
                            {
                                //ordinales  de inicio x = 0,2,4 ,etc
                                //ordinales de fin de la quincena  b= 1,3,5,etc
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, Quincenas(cadena[0], cadena[1])[x], Quincenas(cadena[0], cadena[1])[b], objBBDD);
                            }
                        }
                        #endregion
                        #region modo Semanal
                        if (modo == MODO_SEMANAL)
                        {
                       
                            if (j == 2)
                            {
                                // k, l and z set from fechaIni.Day so the following step reaches
                                // the next slot.
                                if (fechaIni.Day > 7 && fechaIni.Day < 16 && esInicial2 != false)
                                {
                                    l = 3;
                                    k = 2;
                                    z = 1;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                                else if (fechaIni.Day > 15 && fechaIni.Day < 23 && esInicial2 != false)
                                {
                                    l = 5;
                                    k = 4;
                                    z = 2;
                                    z = z + 1;
                                    esInicial2 = false;
                                }
                                else if (fechaIni.Day > 22)
                                {
                                    if (esInicial2)
                                    {
                                        l = 7;
                                        k = 6;
                                        z = 3;
                                        z = z + 1;
                                        esInicial2 = false;
                                    }
                                }
                                // First weekly column, fechaIni to Semanas[l] or fechaFin.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, fechaIni, (j == maxColumna - 3 ? fechaFin : Semanas(cadena[0], cadena[1])[l]), objBBDD);
                            }
                             else if (j == maxColumna - 3)
                            {
                                // Last of several weekly columns, Semanas[k] to fechaFin.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, Semanas(cadena[0], cadena[1])[k], fechaFin, objBBDD);
                            }
                            else
                            {
                                // Middle weekly columns, one whole slot each.
                                dtSinCentro.Rows[i][j] = FlujoCajaDataBase.getRangoSinCentro(empresa, vista, Semanas(cadena[0], cadena[1])[k], Semanas(cadena[0], cadena[1])[l], objBBDD);
                            }
                        }
                        #endregion
                        // Half-month step, restarting at half 1 after y passes 2.
                        if (modo == MODO_15_DIAS)
                        {
                            x = x + 2;
                            b = b + 2;
                            y = y + 1;
                            if (y > 2)
                            {
                                x = 0;
                                b = 1;
                                y = 1;
                            }
                        }
                        else if (modo == MODO_SEMANAL)
                        {
                            // Weekly step, restarting at slot 1 after z passes 4.
                            k = k + 2;
                            l = l + 2;
                            z = z + 1;
                            if (z > 4)
                            {
                                k = 0;
                                l = 1;
                                z = 1;
                            }
                        }
                    }
                }
            }


            return dtSinCentro;
        }
        #endregion
        #endregion

    }
}
