/*
 * Reads and maintains the OBRAS table of construction works, and computes production, sales and
 * real-cost figures for one work from its measurement, cost and budget tables. Every member is
 * static and keeps no state. Each call receives the BBDD connection, builds SQL text by
 * concatenation, and runs it through ExecuteNonQuery, ExecuteString, ExecuteDecimal and similar
 * helpers. The Construir methods alter the table's schema. The listing methods load the current
 * company's works, test each one with IsActiva or IsCerrada, and hand the survivors to
 * UserSg4.dtQuitarObrasNoPermitidas. The valuation methods look up the production budget through
 * ObraPres.PresuProduccion and add several SUM queries per category; the Periodo methods turn
 * values at two measurement dates into a figure for the period, and CostoReal adds the
 * per-category real costs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Values are put into the SQL in two ways. Some methods wrap a value in quotes by hand after
    /// passing it through Escapar; others let objBBDD.SQL.TratarCadena build the whole
    /// field-equals-value fragment. Every date literal comes from TratarFecha, so the SQL helper
    /// decides how a date is written for the connected database, not this class.
    /// </summary>
    public class Obra
    {
        /// <summary>
        /// Migración1 - 31 08 2005
        /// Agregar a la tabla obras el campo almacén.
        /// parámetro: BBDD objTransaccion
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            // The two statements are chosen per provider and then run after the if-chain. The
            // Access, the three Oracle client variants and the SQL Server branches all assign the
            // same text today, so a change for one provider only means editing that provider's
            // branch.
            string SQLAD = "";
            string SQLUP = "";
            SQL objSql = objTransaccion.SQL;

            try
            {
                if (objTransaccion.IsAccess())
                {
                    SQLAD = "ALTER TABLE OBRAS ADD ObrAlm CHAR(1)";
                    SQLUP = "UPDATE OBRAS SET ObrAlm='N'";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    SQLAD = "ALTER TABLE OBRAS ADD ObrAlm CHAR(1)";
                    SQLUP = "UPDATE OBRAS SET ObrAlm='N'";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    SQLAD = "ALTER TABLE OBRAS ADD ObrAlm CHAR(1)";
                    SQLUP = "UPDATE OBRAS SET ObrAlm='N'";
                }

                
                // The ALTER must run before the UPDATE, because the UPDATE writes to the ObrAlm
                // column the ALTER creates. Afterwards every existing row holds 'N'. No DEFAULT
                // clause is given, so rows inserted later get null in ObrAlm unless the inserting
                // code sets it.
                objTransaccion.ExecuteNonQuery(SQLAD);
                objTransaccion.ExecuteNonQuery(SQLUP);
            }
            catch (Exception objException)
            {
                // A failure in either statement is logged with a fixed message and then rethrown,
                // so the caller sees the exception and its migration sequence stops. The ALTER may
                // already have been sent when the UPDATE fails. Whether that change stays depends
                // on how the caller commits or rolls back the BBDD transaction.
                Log.LogException(objException, "Error al modificar la tabla OBRAS");
                throw objException;

            }        
        }
        /// <summary>
        /// Migración2 - 13 11 2006
        /// Añade los campos ObrTipCer char(2), ObrSerFE char(5), ObrSerFR char(5) y ObrEmpFR char(10)
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            try
            {
                // The array order is the execution order. All four ALTERs come first and the four
                // UPDATEs after, so each UPDATE finds its column already there. Existing rows end
                // with a single space in each new column rather than null, so later equality tests
                // against ' ' match them.
                string[] arrSQL = {
                                      "ALTER TABLE OBRAS ADD ObrTipCer CHAR(2)",
                                      "ALTER TABLE OBRAS ADD ObrSerFE CHAR(5)",
                                      "ALTER TABLE OBRAS ADD ObrSerFR CHAR(5)",
                                      "ALTER TABLE OBRAS ADD ObrEmpFR CHAR(10)",
                                      "UPDATE OBRAS SET ObrTipCer = ' '",
                                      "UPDATE OBRAS SET ObrSerFE = ' '",
                                      "UPDATE OBRAS SET ObrSerFR = ' '",
                                      "UPDATE OBRAS SET ObrEmpFR = ' '"
                                  };
                foreach (string sSQL in arrSQL)
                {
                    // Statements run one at a time. If, for example, the third ALTER fails, the
                    // first two have already been executed, and no UPDATE runs before the catch
                    // logs and rethrows.
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al modificar la tabla Obras");
                throw objException;

            }        
        }
        
        /// <summary>
        /// Migración3 - 15 11 2006
        /// Añade los campos ObrNumFac char(2)
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Same add-then-fill pattern for one column: ObrNumFac is created as CHAR(2) and every
            // existing row is set to a single space.
            string SQLAD1 = "ALTER TABLE OBRAS ADD ObrNumFac CHAR(2)";
            string SQLUP1 = "UPDATE OBRAS SET ObrNumFac = ' '";

            try
            {
                string[] arrSQL = { SQLAD1, SQLUP1 };

                foreach (string sSQL in arrSQL)
                {
                    // The ALTER is the first element, so the UPDATE only runs once the column
                    // exists. If the ALTER fails, the loop stops and the UPDATE is never sent.
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al modificar la tabla Obras");
                throw objException;
            }        
        
        }

        /// <summary>
        /// Migracion 4 - 23 09 2008
        /// Modificar Tabla Obra, añadir la web y los comentarios de la obra y ampliar la dirección
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir4(BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;

            // These three statements are sent exactly as written, with no IsAccess or IsOracle
            // branching like the one in Construir1. OBRDIR is widened in place with MODIFY, and
            // OBRCOMEN is added as VARCHAR2(4000). No UPDATE follows, so existing rows keep null
            // in OBRWWW and OBRCOMEN.
            string sSQL1 = "ALTER TABLE OBRAS ADD OBRWWW CHAR(50)";
            string sSQL2 = "ALTER TABLE OBRAS MODIFY OBRDIR CHAR(80)";
            string sSQL3 = "ALTER TABLE OBRAS ADD OBRCOMEN Varchar2(4000)";

            try
            {
                string[] arrSQL = { sSQL1, sSQL2, sSQL3 };

                foreach (string sSQL in arrSQL)
                {
                    // Execution follows the array: add OBRWWW, widen OBRDIR, add OBRCOMEN. If the
                    // widening fails, OBRWWW has already been added and OBRCOMEN is not attempted.
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al modificar la tabla OBRAS");
                throw objException;
            }
        }

        public static void Construir5(BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            try
            {
                // Adds one VARCHAR2(255) column with no fill step, so existing rows keep null in
                // OBRIDGOOGLE. The one-element array keeps the same loop shape as the other
                // migrations, so later statements can be appended in execution order.
                string[] arrSQL = 
							{
				"ALTER TABLE OBRAS ADD OBRIDGOOGLE VARCHAR2(255)",
				};
                foreach (string sSQL in arrSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al crear la tabla Obra");
                throw objException;

            }
        }

        /// <summary>
        /// Migracion 6
        /// Modificación de Tabla Obra, añadir los campos de CDO
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir6(BBDD objBBDD)
        {
            // Six columns are added first and then five of them are filled. OBRMCACU gets 'N';
            // OBRPER, OBRCEN, OBRORD and OBRREV get a single space. OBRCODM has no UPDATE and
            // stays null on existing rows.
            SQL objSql = objBBDD.SQL;
            try
            {
                // Creación de campos y asignación de valores por defecto
                string[] arrSQL = 
					{
						"ALTER TABLE OBRAS ADD OBRCODM CHAR(50)",
						"ALTER TABLE OBRAS ADD OBRMCACU CHAR(1)",
						"ALTER TABLE OBRAS ADD OBRPER CHAR(4)",
						"ALTER TABLE OBRAS ADD OBRCEN CHAR(10)",
						"ALTER TABLE OBRAS ADD OBRORD CHAR(10)",
						"ALTER TABLE OBRAS ADD OBRREV CHAR(10)",
						"UPDATE OBRAS SET OBRMCACU = 'N'",
						"UPDATE OBRAS SET OBRPER = ' '",
						"UPDATE OBRAS SET OBRCEN = ' '",
						"UPDATE OBRAS SET OBRORD = ' '",
						"UPDATE OBRAS SET OBRREV = ' '",
						};
                // The statements run in array order, so a failing ALTER stops the loop before any
                // UPDATE, and the catch logs and rethrows. An UPDATE that fails after all the
                // ALTERs have succeeded leaves the new columns in place, some of them unfilled.
                foreach (string sSQL in arrSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al modificar la Tabla OBRAS");
                throw objException;
            }
        }

        /// <summary>
        /// Duplica las comillas simples de un valor que se incluye en una sentencia SQL
        /// </summary>
        private static string Escapar(string sValor)
        {
            // Doubling each apostrophe keeps a value inside a quoted SQL literal: a'b becomes
            // a''b, which the database reads back as a'b. A null input stays null. When a null is
            // concatenated into query text, C# treats it as an empty string, so a null code ends
            // up compared with ''.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Devuelve la descripción de la obra a través de su código
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <returns></returns>
        public static string Descripcion(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // WHERE is concatenated with no space after it, so the fragment from TratarCadena must
            // bring its own leading space. The same holds for every other "WHERE" + TratarCadena
            // query in this class. What comes back when no work has this code is decided by
            // ExecuteString.
            string SQLSel = "SELECT ObrDes FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

       

        public static DateTime FechaInicio(string sObraIN, BBDD objBBDD)
        {
            // The start date is read from ObrFecAlt. The code is passed through Escapar and
            // compared as a quoted literal, not through TratarCadena as Descripcion does.
            string SQLSel = "SELECT ObrFecAlt  FROM Obras WHERE ObrCod ='" + Escapar(sObraIN) + "'";

            return objBBDD.ExecuteDateTime(SQLSel);
        }

        public static DateTime FechaFin(string sObraIN, BBDD objBBDD)
        {
            // FechaFin reads ObrFecFO, the same column that IsCerrada and IsActiva test to decide
            // whether a work has ended.
            string SQLSel = "SELECT ObrFecFO  FROM Obras WHERE ObrCod ='" + Escapar(sObraIN) + "'";

            return objBBDD.ExecuteDateTime(SQLSel);
        }

        public static bool IsCerrada(string sObraIN, BBDD objBBDD)
        {
            DateTime dFecha;
            bool IsCerrada = false;
            string SQLSel = "SELECT ObrFecFO  FROM Obras WHERE ObrCod ='" + Escapar(sObraIN) + "'";

            dFecha = objBBDD.ExecuteDateTime(SQLSel);
            // IsNulo decides whether the fetched DateTime counts as missing. A work with a missing
            // ObrFecFO is never reported as closed.
            if (!objBBDD.IsNulo(dFecha, System.Type.GetType("System.DateTime")))
            {
                // This is a strict comparison with DateTime.Today, which is today's date at
                // midnight. An end date of yesterday closes the work; an end date of today, even
                // with a morning time, does not, and neither does any later date.
                if (dFecha < DateTime.Today)
                {
                    IsCerrada = true;
                }
            }

            return IsCerrada;
        }

        /// <summary>
        /// Answers whether a work has any cost record within a date range. IsActiva calls it when a
        /// work's end date is missing or falls inside the range.
        /// </summary>
        private static bool IsActivaTieneCostos(string sObraIN, DateTime dInicio, DateTime dFin, BBDD objBBDD)
        {
            string SQL;
            // The code is escaped once and reused in all seven queries. Each query counts rows for
            // this work dated from dInicio to dFin; BETWEEN includes both ends.
            string sObra = Escapar(sObraIN);

            //Costos por faltas
            SQL = "select count(*) as existe from CosFaol where FCGLObr = '" + sObra + "' and FCGFec between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            // The method returns true at the first non-zero count, so later tables are not
            // queried. Example: CosFaol counts 0 and CosGiol counts 2, so two queries run and the
            // result is true. A false result needs all seven counts to be zero.
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos por guias
            SQL = "select count(*) as existe from CosGiol where GILObr = '" + sObra + "' and GILFech between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos por SAP
            SQL = "select count(*) as existe from IntArt1 where LIIOObr = '" + sObra + "' and LIIntFec between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            // Only the LIIOObr work column of IntArt1 is tested here. A row that names this work
            // only in another work column does not count.
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos de Productividad Brigada - PARTE ANTIGUO
            SQL = "select count(*) as existe from ParTra where PObra = '" + sObra + "' and PFech between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            // These existence counts have no cost-centre, budget or chapter filter, unlike the
            // CostoReal queries on the same tables. Any dated row for the work is enough.
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos de Productividad Indirecto - PARTE ANTIGUO
            SQL = "select count(*) as existe from PartesI1 where PIObra = '" + sObra + "' and PIFech between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos por existencias
            SQL = "select count(*) as existe from CosExis where CosEObr = '" + sObra + "' and CosEFech between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }

            //Costos por pedido
            SQL = "select count(*) as existe from CosPtes where CosObr = '" + sObra + "' and CosFech between " + objBBDD.SQL.TratarFecha(dInicio) + " and " + objBBDD.SQL.TratarFecha(dFin);
            if (objBBDD.ExecuteInt(SQL) > 0)
            {
                return true;
            }
            // Reached only when all seven tables have no row for the work in the range.
            return false;
        }

        public static bool IsActiva(string sObraIN, DateTime dInicio, DateTime dFin, BBDD objBBDD)
        {
            // Decides whether a work was active in a range: closed before the range means no,
            // still running after the range means yes, and anything else is settled by whether
            // costs were recorded. The '{0}' placeholder is filled by a plain String.Replace with
            // the escaped code.
            const string SQL = "Select ObrFecFO from Obras where ObrCod = '{0}' ";
            string sSQL;
            DateTime dFecha;
            DateTime dTemp;

            // After this swap, dInicio always holds the earlier of the two dates and dFin the
            // later.
            if (dInicio > dFin)
            {
                dTemp = dInicio;
                dInicio = dFin;
                dFin = dTemp;
            }

            // Only the first '{0}' occurrence matters, since the template has one. The escaped
            // code goes inside the quotes already in the template.
            sSQL = SQL.Replace("{0}", Escapar(sObraIN));
            // ObrFecFO is the work's end date. The rest of the method compares it with the range
            // after the swap above.
            dFecha = objBBDD.ExecuteDateTime(sSQL);

            // With no end date, activity depends only on whether any cost was recorded between
            // dInicio and dFin.
            if (objBBDD.IsNulo(dFecha, System.Type.GetType("System.DateTime")))
            {
                return IsActivaTieneCostos(sObraIN, dInicio, dFin, objBBDD);
            }
            else
            {
                // An end date before the range start means the work finished before the range
                // began, so the result is false without consulting any cost table. Example: range
                // from day 1 to day 31 of a month, end date on the last day of the previous month:
                // false.
                if (dFecha < dInicio)
                {
                    return false;
                }
                // An end date after the range end means the work was running through the whole
                // range, so it counts as active even if no cost was recorded.
                if (dFecha > dFin)
                {
                    return true;
                }
                // Otherwise the end date lies inside the range, or equals one of its ends. Costs
                // are then searched only from dInicio up to that end date. Example: range days 1
                // to 31 with the end on day 15, so only costs between day 1 and day 15 decide.
                return IsActivaTieneCostos(sObraIN, dInicio, dFecha, objBBDD);
            }
        }

        public static long NumMediciones(string sObraIN, BBDD objBBDD)
        {
            // The inner DISTINCT reduces measurement rows to their dates, so the count is of
            // measurement days, not of lines. Example: five rows spread over three dates give 3.
            // The int from ExecuteInt widens to long on return.
            string SQL = "SELECT COUNT(*) FROM (SELECT DISTINCT MedFecha FROM MedProdu WHERE ObrCod = '" + Escapar(sObraIN) + "')";

            return objBBDD.ExecuteInt(SQL);
        }

        public static long NumMediciones(string sObraIN, DateTime fechaDesde, DateTime fechaHasta, BBDD objBBDD)
        {
            // Same count of distinct dates, limited to MedFecha between the two dates with both
            // ends included. If fechaDesde is later than fechaHasta, BETWEEN matches nothing and
            // the result is 0.
            string SQL = "SELECT COUNT(*) FROM (SELECT DISTINCT MedFecha FROM MedProdu WHERE ObrCod = '" + Escapar(sObraIN) + "' and MedFecha between " + objBBDD.SQL.TratarFecha(fechaDesde) + " and " + objBBDD.SQL.TratarFecha(fechaHasta) + ")";

            return objBBDD.ExecuteInt(SQL);
        }

        /// <summary>
        /// Carga en un DataTable las obras que se encuentran entre el intervalo definido por sObraInicio y sObraFin
        /// </summary>
        /// <param name="sObraInicio"> Primera Obra</param>
        /// <param name="sObraFin"> Última Obra</param>
        public static DataTable IntervaloObras(string sObraInicio, string sObraFin, BBDD objBBDD)
        {
            DataTable dtObras = new DataTable();
            // BETWEEN on ObrCod compares the codes as text, so the range is lexical. Under
            // ordinary character ordering, 'A10' to 'A20' includes 'A100' and 'A2'. Only works of
            // the company held in DatosUserGeneral.Empresa are loaded.
            string SQL = "SELECT ObrCod FROM Obras WHERE ObrCod BETWEEN '" +
                Escapar(sObraInicio) + "' AND '" + Escapar(sObraFin) + "' AND ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "'";

            objBBDD.CargarDataTable(dtObras, SQL);

            // The loaded table is not returned directly. The caller gets whatever
            // UserSg4.dtQuitarObrasNoPermitidas produces from it on the same connection.
            return UserSg4.dtQuitarObrasNoPermitidas(dtObras, objBBDD);
        }

        /// <summary>
        /// Devuelve las obras que presentan costes de mano de obra y maquinaria en sus capitulos o descompuestos
        /// </summary>
        public static DataTable ObrasConContrato(string sCodigoEmpresa, BBDD objBBDD)
        {
            DataTable dtObras = new DataTable();
            string SQL;
            // The two SELECTs differ only in where the flags are read. The first keeps works with
            // any of the five CsSubt flags equal to 1 on a chapter; the second keeps works with
            // any of the five DsSubt flags equal to 1 on a decomposition line. UNION merges both
            // halves and drops duplicates, so a work flagged in both places appears once. Each
            // half repeats the company test and the three date conditions built by NuloFecha and
            // NoNuloFecha on ObrFecRo, ObrFecAlt and ObrFecFo. The literal AND words have no
            // spaces around them, so those helpers must return fragments padded with spaces.
            SQL = "SELECT DISTINCT Obras.ObrCod, ObrDes FROM Obras, Capitulo WHERE obras.obrcod = capitulo.obrcod AND ( capitulo.cssubtmo = 1 or capitulo.cssubtmt = 1 or capitulo.cssubtmq = 1 or capitulo.cssubttot = 1 or capitulo.cssubtpa = 1 ) AND " + objBBDD.SQL.TratarCadena("ObrEmp", sCodigoEmpresa) + "AND" + objBBDD.SQL.NuloFecha("ObrFecRo") + "AND" + objBBDD.SQL.NoNuloFecha("ObrFecAlt") + "AND" + objBBDD.SQL.NuloFecha("ObrFecFo") +
                  " UNION SELECT DISTINCT Obras.ObrCod, ObrDes FROM Obras, Descomp WHERE obras.obrcod = descomp.obrcod  AND ( descomp.dssubtmo = 1 or descomp.dssubtmt = 1 or descomp.dssubtmq = 1 or descomp.dssubttot = 1 or descomp.dssubtpa = 1) AND " + objBBDD.SQL.TratarCadena("ObrEmp", sCodigoEmpresa) + "AND" + objBBDD.SQL.NuloFecha("ObrFecRo") + "AND" + objBBDD.SQL.NoNuloFecha("ObrFecAlt") + "AND" + objBBDD.SQL.NuloFecha("ObrFecFo");

            objBBDD.CargarDataTable(dtObras, SQL);

            // The table goes back exactly as loaded. Unlike the listing methods that end with
            // UserSg4.dtQuitarObrasNoPermitidas, no further filtering is applied.
            return dtObras;
        }

        /// <summary>
        /// Devuelve las obras que presentan precios por pedido en sus partidas y que estan pendientes de consumir parcialmente o no se han consumido la totalidad
        /// </summary>
        public static DataTable ObrasPrecioPedido(string sCodigoEmpresa, BBDD objBBDD)
        {
            DataTable dtObras = new DataTable();
            string SQL;

            // A work qualifies when at least one G12ProSu row with the same obrcod has a fepetici
            // that is not null and differs from the literal given to TO_DATE. DISTINCT keeps one
            // row per work even when it has many such rows. TO_DATE with a format mask is Oracle
            // syntax, so the text assumes an Oracle connection. Works of other companies are
            // excluded by the TratarCadena fragment on ObrEmp.
            SQL = "SELECT DISTINCT Obras.ObrCod,ObrDes,ObrDir,ObrTel " +
                   "FROM Obras,G12ProSu " +
                   "WHERE Obras.obrcod = G12ProSu.obrcod " +
                   "AND fepetici IS not NULL " +
                   "AND  fepetici !=  TO_DATE('01/01/0001','DD/MM/YYYY') " +
                   "AND " + objBBDD.SQL.TratarCadena("ObrEmp", sCodigoEmpresa);

            // The result holds ObrCod, ObrDes, ObrDir and ObrTel, one row per qualifying work, and
            // goes back without any permission filtering.
            objBBDD.CargarDataTable(dtObras, SQL);

            return dtObras;
        }

        public static DataTable ObrasActivas(DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            // The destination table is built by hand. Its two columns are added by name only,
            // which makes them string columns, so the copied codes and descriptions are stored as
            // text.
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "' ORDER BY ObrCod";
            // Works are read in ObrCod order, and rows are copied in loop order, so the result
            // keeps that order.
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // IsActiva runs once per work, so each work costs one query for its end date plus
                // up to seven cost counts. The caller's range is passed unchanged, and IsActiva
                // swaps it itself if the dates are reversed.
                if (IsActiva(Convert.ToString(Fila["ObrCod"]), objDateTimeInicio, objDateTimeFin, objBBDD) == true)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            // Permission filtering happens after the activity tests, so works that
            // UserSg4.dtQuitarObrasNoPermitidas removes have still been queried.
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        public static DataTable ObrasActivas(DateTime objDateTimeInicio, DateTime objDateTimeFin, String sCodigoBDDPrecios, String sFiltroDescripcion, BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE" +
                objBBDD.SQL.TratarCadena("ObrEmp", DatosUserGeneral.Empresa) + "AND" +
                objBBDD.SQL.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) + "AND" +
                objBBDD.SQL.Mayusculas("ObrDes") + "LIKE '%" + Escapar(sFiltroDescripcion.ToUpper()) + "%' ORDER BY ObrCod";

            // Mayusculas("ObrDes") and the literal LIKE are joined with no space, so the fragment
            // from Mayusculas must end with one, just as the TratarCadena fragments must on both
            // sides of AND.
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // From here this overload works like the three-argument one: each candidate is
                // tested with IsActiva, and active works are copied into ObrasDes in ObrCod order.
                if (IsActiva(Convert.ToString(Fila["ObrCod"]), objDateTimeInicio, objDateTimeFin, objBBDD) == true)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        //Obras que no están cerradas
        public static DataTable ObrasAbiertas(DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            // Same copying scheme as ObrasActivas, but each work is tested with IsCerrada, which
            // needs a single query per work.
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "' ORDER BY ObrCod";
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // A work is kept when IsCerrada is false, that is, when it has no ObrFecFO or its
                // ObrFecFO is today or later.
                if (IsCerrada(Convert.ToString(Fila["ObrCod"]), objBBDD) == false)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            // The open works pass through UserSg4.dtQuitarObrasNoPermitidas before they are
            // returned, as in the other listings.
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        public static DataTable ObrasAbiertas(DateTime objDateTimeInicio, DateTime objDateTimeFin, String sCodigoBDDPrecios, String sFiltroDescripcion, BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE" + objBBDD.SQL.TratarCadena("ObrEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) + "AND" + objBBDD.SQL.Mayusculas("ObrDes") + "LIKE '%" + Escapar(sFiltroDescripcion.ToUpper()) + "%' ORDER BY ObrCod";
            // The query built above applies the same company, prices-database and upper-cased
            // description filters as the filtered ObrasActivas overload, so the same wildcard and
            // null-filter rules apply to sFiltroDescripcion.
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // Only works for which IsCerrada reports false are copied into ObrasDes.
                if (IsCerrada(Convert.ToString(Fila["ObrCod"]), objBBDD) == false)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        /// <summary>
        /// Lists the open works of the current company with no other argument; each work costs one
        /// IsCerrada query.
        /// </summary>
        public static DataTable ObrasAbiertas(BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "' ORDER BY ObrCod";
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // Rows are copied in ObrCod order because the source query sorts by ObrCod.
                if (IsCerrada(Convert.ToString(Fila["ObrCod"]), objBBDD) == false)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        //Obras cerradas
        public static DataTable ObrasCerradas(DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "' ORDER BY ObrCod";
            // Loads every work of the current company in ObrCod order, ready for the per-row
            // IsCerrada test below.
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // This test is the reverse of ObrasAbiertas: only works whose ObrFecFO is set and
                // earlier than today are copied. At any moment, each work of the company lands in
                // exactly one of the two lists, before permission filtering.
                if (IsCerrada(Convert.ToString(Fila["ObrCod"]), objBBDD) == true)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        /// <summary>
        /// Lists the closed works of the current company with no other argument, using the same
        /// per-row IsCerrada test.
        /// </summary>
        public static DataTable ObrasCerradas(BBDD objBBDD)
        {
            // Obtenemos todas Obras en una tabla temporal
            DataTable dtObras = new DataTable();
            DataTable dtObrasDes = new DataTable("ObrasDes");

            // Creamos los Campos de la tabla destino
            dtObrasDes.Columns.Add("ObrCod");
            dtObrasDes.Columns.Add("ObrDes");

            // Obtenemos todas Obras en una tabla temporal
            string SQL = "SELECT ObrCod, ObrDes FROM Obras WHERE ObrEmp = '" + Escapar(DatosUserGeneral.Empresa) + "' ORDER BY ObrCod";
            objBBDD.CargarDataTable(dtObras, SQL);

            foreach (DataRow Fila in dtObras.Rows)
            {
                // A true IsCerrada copies the row; works with no end date never reach this list.
                if (IsCerrada(Convert.ToString(Fila["ObrCod"]), objBBDD) == true)
                {
                    DataRow FilaDes = dtObrasDes.NewRow();
                    FilaDes["ObrCod"] = Fila["ObrCod"];
                    FilaDes["ObrDes"] = Fila["ObrDes"];
                    dtObrasDes.Rows.Add(FilaDes);
                }
            }
            return UserSg4.dtQuitarObrasNoPermitidas(dtObrasDes, objBBDD);
        }

        public static decimal ValorMedicion(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Adds the four category values at one measurement date. Each call looks up the
            // production budget again, so one call here means four calls to
            // ObraPres.PresuProduccion and ten SUM queries (two for MO, two for MAQ, three each
            // for MAT and GEN).
            return ValorMedicionMO(sObraIN, objDateTimeMed, objBBDD) + ValorMedicionMAQ(sObraIN, objDateTimeMed, objBBDD) +
                ValorMedicionMAT(sObraIN, objDateTimeMed, objBBDD) + ValorMedicionGEN(sObraIN, objDateTimeMed, objBBDD);
        }

        public static decimal ValorMedicionMO(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget code comes from ObraPres.PresuProduccion and is escaped like the work
            // code. Both are compared only in the outer WHERE, after the inner query has grouped
            // the measurement rows of all works.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;
            string SQL2;
            decimal dImporte;
            decimal dImporte2;

            // The first part values units priced directly on the decomposition line: each measured
            // quantity MedMeter is multiplied by ParDUniUni from ParDesc3 and by the unit price
            // ParUniPc from ParUnit. Example: 10 × 2 × 15 gives 300. Lines with ParDesOPar = 1 are
            // left out. So are lines whose MO or total flags are set on the decomposition line
            // (DsSubt*) or on its chapter (CsSubt*); a flag counts as unset when it is 0 or null.
            // The outer query keeps unit type 'MAO', this work, budget and date, and chapters not
            // starting with '#'.
            SQL = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc3 " +
                    "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND Tipo = 'MAO' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";

            // The second part reaches units through auxiliary items. ParDesc2 links the
            // decomposition line to an auxiliary code, ParAuxi3 lists that auxiliary's units, and
            // the amount is MedMeter × ParDAuxUni × ParAuxUniU × ParUniPc. Example: 10 × 2 × 3 × 5
            // gives 300. ParAuxil is inner-joined on the auxiliary code, so an auxiliary missing
            // from it drops the line. Flag, type, date and chapter filters match the first part.
            SQL2 = "SELECT SUM(Importe) " +
                    " FROM(  SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc2 " +
                    "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    "INNER JOIN ParAuxil " +
                    "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    "INNER JOIN ParAuxi3 " +
                    "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND Tipo = 'MAO' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";


            // The two parts reach units by different paths, so they are simply added. How a SUM
            // over no rows, which SQL returns as NULL, becomes a decimal is decided by
            // ExecuteDecimal.
            dImporte = objBBDD.ExecuteDecimal(SQL);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);

            return dImporte + dImporte2;
        }

        public static decimal ValorMedicionMAQ(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Same budget lookup and escaping as ValorMedicionMO; the budget is fetched again on
            // every call.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;
            string SQL2;
            decimal dImporte;
            decimal dImporte2;

            // Same direct-unit valuation as the first MO query, but the exclusion flags are
            // DsSubtMQ and CsSubtMQ together with the total flags, and the outer filter keeps unit
            // type 'MAQ'. Example: MedMeter 4, ParDUniUni 1.5 and ParUniPc 20 give 120.
            SQL = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc3 " +
                    "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND Tipo = 'MAQ' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";

            // The auxiliary-item part for machinery. It uses the same ParDesc2, ParAuxil and
            // ParAuxi3 path as the MO version, with MQ and total flags and unit type 'MAQ'.
            SQL2 = "SELECT SUM(Importe) " +
                    " FROM(  SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc2 " +
                    "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    "INNER JOIN ParAuxil " +
                    "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                     "INNER JOIN ParAuxi3 " +
                    "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND Tipo = 'MAQ' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";

            dImporte = objBBDD.ExecuteDecimal(SQL);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);

            // The machinery value at the date is the sum of the direct and auxiliary parts.
            return dImporte + dImporte2;
        }

        public static decimal ValorMedicionMAT(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;
            string SQL2;
            string SQL3;
            decimal dImporte;
            decimal dImporte2;
            decimal dImporte3;

            // The materials category counts unit types 'MAT' and 'GGE' together and excludes lines
            // by the MT and total flags. Example: MedMeter 6, ParDUniUni 2 and ParUniPc 7.5 give
            // 90, counted whether the unit is 'MAT' or 'GGE'.
            SQL = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc3 " +
                    "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip ) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND (Tipo = 'MAT' OR Tipo = 'GGE')  AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";

            // The auxiliary-item part for materials, with the same 'MAT' or 'GGE' type test and MT
            // flag exclusions as the first query.
            SQL2 = "SELECT SUM(Importe) " +
                    " FROM(  SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc2 " +
                    "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    "INNER JOIN ParAuxil " +
                    "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    "INNER JOIN ParAuxi3 " +
                    "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                   "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip ) WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND (Tipo = 'MAT' OR Tipo = 'GGE')  AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";

            // The third part covers lines with ParDesOPar = 1, which carry their own price. The
            // amount is MedMeter × ParDesPc2 with no unit lookup, so no unit type is filtered.
            // Example: 4 × 25 gives 100. These lines are excluded by the PA and total flags, not
            // the MT ones.
            SQL3 = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                    "FROM ((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE ParDesOPar = 1 AND ((DsSubtPA = 0 or DsSubtPA is null) AND (CsSubtPA = 0 or CsSubtPA is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "'  AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%' ";


            // The three results are added. The ParDesOPar split (<> 1 in the first two, = 1 in the
            // third) keeps the priced lines apart from the unit-based parts.
            dImporte = objBBDD.ExecuteDecimal(SQL);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);

            return dImporte + dImporte2 + dImporte3;
        }

        public static decimal ValorMedicionGEN(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;
            string SQL2;
            string SQL3;
            decimal dImporte;
            decimal dImporte2;
            decimal dImporte3;

            // General costs are the measurement lines in chapters whose code starts with '#', the
            // chapters every other category excludes. There is no Descomp or Capitulo join here,
            // no subcontract flag test and no unit-type filter, so a unit of any type priced on
            // such a line counts. Grouping also by MedDesCod splits the inner rows further but
            // does not change the outer SUM.
            SQL = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc3 " +
                    "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                    " WHERE ParDesOPar <> 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Capitulo LIKE '#%' " + " AND Presu = '" + sPresu + "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            // The auxiliary-item part for '#' chapters, again with no flag test and no unit-type
            // filter.
            SQL2 = "SELECT SUM(Importe) " +
                    " FROM(  SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc2 " +
                    "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    "INNER JOIN ParAuxil " +
                    "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    "INNER JOIN ParAuxi3 " +
                    "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                    "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                    "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                    " WHERE ParDesOPar <> 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                    " WHERE Obra = '" + sObra + "' AND Capitulo LIKE '#%' " + " AND Presu = '" + sPresu + "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            // Priced lines (ParDesOPar = 1) in '#' chapters, valued as MedMeter × ParDesPc2.
            // Example: 3 × 40 gives 120.
            SQL3 = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    " SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                    "FROM MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                    " WHERE ParDesOPar = 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo LIKE '#%'";

            // The general value at the date is the sum of the direct, auxiliary and priced parts.
            dImporte = objBBDD.ExecuteDecimal(SQL);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);


            return dImporte + dImporte2 + dImporte3;
        }

        public static decimal ValorMedicionSUB(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Computes the subcontracted share of the measured value at one date, using the same
            // budget lookup as the other categories.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;
            string SQL2;
            string SQL3;
            string SQL4;
            string SQL5;
            string SQL6;
            string SQL7;
            decimal dImporte;
            decimal dImporte2;
            decimal dImporte3;

            // Subcontracted value is the complement of the MO, MAQ and MAT selections. Each query
            // requires at least one of its category flag or the total flag to be non-zero and
            // non-null on the decomposition line or the chapter, which is the exact negation of
            // the all-unset test used there. A measured line therefore falls in its category or
            // here, never in both. This first query is the direct-unit part for 'MAT' and 'GGE'.
            SQL = "SELECT " +
                    " SUM(Importe) " +
                    "FROM " +
                    " (SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu INNER JOIN ParDesco " +
                    "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    "INNER JOIN ParDesc3 " +
                    "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    "INNER JOIN ParUnit " +
                    "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    "INNER JOIN Descomp " +
                    "ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod " +
                    "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    "INNER JOIN Capitulo " +
                    "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    "WHERE " +
                    " ParDesOPar <> 1 and ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                    "GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    ") " +
                    " WHERE Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND Capitulo NOT LIKE '#%'";


            // The auxiliary-item part for 'MAT' and 'GGE' lines that have MT or total flags set.
            SQL2 = "SELECT " +
                " SUM(Importe) " +
                "FROM " +
                " (SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " ParUnit.ParUniTip AS Tipo, " +
                " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                " FROM ((((((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN ParDesc2 " +
                "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                "INNER JOIN ParAuxil " +
                "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                "INNER JOIN ParAuxi3 " +
                "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                "INNER JOIN ParUnit " +
                "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar <> 1 and ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha, " +
                " ParUnit.ParUniTip) " +
                " WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND " +
                " (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " " +
                "AND Capitulo NOT LIKE '#%'";

            // Priced lines (ParDesOPar = 1) whose PA or total flags are set. This is the
            // complement of the third ValorMedicionMAT query.
            SQL3 = " SELECT " +
                " SUM(Importe) " +
                " FROM " +
                " ( " +
                " SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                " FROM ((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar = 1 AND ((DsSubtPA <> 0 and DsSubtPA is not null) OR (CsSubtPA <> 0 and CsSubtPA is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null))" +
                 " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha " +
                ") " +
                " WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' " +
                " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " " +
                "AND Capitulo NOT LIKE '#%'";




            // The direct-unit part for 'MAQ' lines that have MQ or total flags set, the complement
            // of the first ValorMedicionMAQ query.
            SQL4 = "SELECT " +
                " SUM(Importe) " +
                "FROM " +
                " (SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " ParUnit.ParUniTip AS Tipo, " +
                " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                "FROM ((((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN ParDesc3 " +
               "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
               "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
               "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
               "INNER JOIN ParUnit " +
                "ON MedProdu.ObrCod = ParUnit.ObrCod " +
               "AND MedProdu.TPreCod = ParUnit.TPreCod " +
               "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar <> 1 and ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha, " +
                " ParUnit.ParUniTip " +
                " ) WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND (Tipo = 'MAQ') AND " +
                " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND Capitulo NOT LIKE '#%'";

            // The auxiliary-item part for 'MAQ' lines that have MQ or total flags set.
            SQL5 = "SELECT " +
                " SUM(Importe) " +
                "FROM " +
                " (SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " ParUnit.ParUniTip AS Tipo, " +
                " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                " FROM ((((((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN ParDesc2 " +
                "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                "INNER JOIN ParAuxil " +
                "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                "INNER JOIN ParAuxi3 " +
                "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                "INNER JOIN ParUnit " +
                "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar <> 1 AND ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha, " +
                " ParUnit.ParUniTip) " +
                " WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND " +
                " Tipo = 'MAQ' AND " +
                " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " " +
                "AND Capitulo NOT LIKE '#%'";

            // The direct-unit part for 'MAO' lines that have MO or total flags set, the complement
            // of the first ValorMedicionMO query.
            SQL6 = "SELECT " +
                " SUM(Importe) " +
                "FROM " +
                " (SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " ParUnit.ParUniTip AS Tipo, " +
                " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                "FROM ((((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN ParDesc3 " +
                "ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                "INNER JOIN ParUnit " +
                "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar <> 1 and ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha, " +
                " ParUnit.ParUniTip " +
                " ) WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND (Tipo = 'MAO') AND " +
                " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND Capitulo NOT LIKE '#%'";

            // The auxiliary-item part for 'MAO' lines that have MO or total flags set.
            SQL7 = "SELECT " +
                " SUM(Importe) " +
                "FROM " +
                " (SELECT " +
                " MedProdu.ObrCod AS Obra, " +
                " MedProdu.MedCapCod AS Capitulo, " +
                " MedProdu.TPreCod AS Presu, " +
                " MedProdu.MedFecha AS Fecha, " +
                " ParUnit.ParUniTip AS Tipo, " +
                " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                " FROM ((((((MedProdu INNER JOIN ParDesco " +
                "ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                "INNER JOIN ParDesc2 " +
                "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                "INNER JOIN ParAuxil " +
                "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                 "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                "INNER JOIN ParAuxi3 " +
                "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                 "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                "INNER JOIN ParUnit " +
                "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                "INNER JOIN Descomp " +
                "ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod " +
                "AND  MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                "INNER JOIN Capitulo " +
                "ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +
                " WHERE " +
                " ParDesOPar <> 1 AND ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
                " GROUP BY " +
                " MedProdu.ObrCod, " +
                " MedProdu.MedCapCod, " +
                " MedProdu.TPreCod, " +
                " MedProdu.MedFecha, " +
                " ParUnit.ParUniTip) " +
                " WHERE " +
                " Obra = '" + sObra + "' AND Presu = '" + sPresu + "' AND " +
                " Tipo = 'MAO' AND " +
                " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " " +
                "AND Capitulo NOT LIKE '#%'";

            // The seven results are regrouped as they run: dImporte gathers the direct-unit parts
            // (SQL, SQL4, SQL6), dImporte2 the auxiliary parts (SQL2, SQL5, SQL7) and dImporte3
            // the priced lines. All of them are added, so the grouping does not change the total.
            // No '#' chapter is included.
            dImporte = objBBDD.ExecuteDecimal(SQL);
            dImporte += objBBDD.ExecuteDecimal(SQL4);
            dImporte += objBBDD.ExecuteDecimal(SQL6);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte2 += objBBDD.ExecuteDecimal(SQL5);
            dImporte2 += objBBDD.ExecuteDecimal(SQL7);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);

            return dImporte + dImporte2 + dImporte3;
        }

        public static decimal PeriodoProduccion(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // MedProdu.Existe is asked whether the work has a measurement on each boundary date.
            // The four combinations of the two answers decide the result.
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    // When both dates are measured, the period figure is the value at the end
                    // minus the value at the start, so each ValorMedicion is treated as
                    // accumulated up to its date. Example: 1500 at the end and 1000 at the start
                    // give 500; a smaller end value gives a negative result.
                    return ValorMedicion(sObraIN, objDateTimeFin, objBBDD) - ValorMedicion(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    // When only the end date is measured, the whole value at the end is returned,
                    // as if the start contributed 0. Example: 1500 at the end gives 1500.
                    return ValorMedicion(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            // Reached only when neither boundary date has a measurement.
            return new decimal(0);
        }

        /// <summary>
        /// Same four-case rule as PeriodoProduccion, applied to the labour value alone. Example: MO
        /// values of 800 at the end and 650 at the start give 150.
        /// </summary>
        public static decimal PeriodoProduccionMO(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMO(sObraIN, objDateTimeFin, objBBDD) - ValorMedicionMO(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMO(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        /// <summary>
        /// Same four-case rule applied to the machinery value. Example: with no measurement at the
        /// start and a MAQ value of 420 at the end, the result is 420.
        /// </summary>
        public static decimal PeriodoProduccionMAQ(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMAQ(sObraIN, objDateTimeFin, objBBDD) - ValorMedicionMAQ(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMAQ(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        /// <summary>
        /// Same four-case rule applied to the materials value, which includes 'GGE' units and
        /// priced lines. Example: a start measurement with no end measurement gives 0, whatever the
        /// values.
        /// </summary>
        public static decimal PeriodoProduccionMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMAT(sObraIN, objDateTimeFin, objBBDD) - ValorMedicionMAT(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionMAT(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        /// <summary>
        /// Same four-case rule applied to the value of '#' chapters. Example: 90 at the end and 120
        /// at the start give −30.
        /// </summary>
        public static decimal PeriodoProduccionGEN(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionGEN(sObraIN, objDateTimeFin, objBBDD) - ValorMedicionGEN(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionGEN(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        /// <summary>
        /// Same four-case rule applied to the subcontracted value. Example: 5000 at the end and
        /// 3200 at the start give 1800.
        /// </summary>
        public static decimal PeriodoProduccionSUB(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionSUB(sObraIN, objDateTimeFin, objBBDD) - ValorMedicionSUB(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorMedicionSUB(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        public static decimal ValorVentas(string sObraIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string SQL;
            decimal dImporte;

            // Sales value multiplies each measured quantity by the decomposition line's sale price
            // ParDesPv2. There is no unit breakdown, no ParDesOPar split and no flag test, so
            // every measured line outside '#' chapters counts once. Example: MedMeter 8 and
            // ParDesPv2 12.5 give 100. The work, budget and date filters apply after grouping.
            SQL = "SELECT SUM(Importe) " +
                    " FROM ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, " +
                    "SUM(MedProdu.MedMeter * ParDesCo.ParDesPv2) AS Importe " +
                    "FROM MedProdu INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) " +
                    " WHERE Obra = '" + Escapar(sObraIN) + "' AND Presu = '" + sPresu + "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + "AND Capitulo NOT LIKE '#%'";

            dImporte = objBBDD.ExecuteDecimal(SQL);

            return dImporte;
        }

        /// <summary>
        /// Same four-case rule as the production periods, applied to ValorVentas. Example: sales
        /// values of 2400 at the end and 2100 at the start give 300.
        /// </summary>
        public static decimal PeriodoVentas(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            bool IsExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool IsExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (IsExisteInicio == true)
            {
                if (IsExisteFin == true)
                {
                    return ValorVentas(sObraIN, objDateTimeFin, objBBDD) - ValorVentas(sObraIN, objDateTimeInicio, objBBDD);
                }
            }

            //Si, por ejemplo, se está mirando la producción entre el 9 de enero y el fin de diciembre del año anterior,
            if (IsExisteInicio == true && IsExisteFin == false)
            {
                return new decimal(0);
            }

            //Entre el 9 de enero y el 20 de enero del mismo año
            if (IsExisteInicio == false)
            {
                if (IsExisteFin == true)
                {
                    return ValorVentas(sObraIN, objDateTimeFin, objBBDD);
                }
            }

            return new decimal(0);
        }

        public static decimal CostoReal(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal dImporte;
            decimal dImporteMO;
            decimal dImporteMAQ;
            decimal dImporteMAT;
            decimal dImporteGEN;

            dImporteMO = CostoRealMO(sObraIN, objDateTimeInicio, objDateTimeFin, objBBDD);
            dImporteMAQ = CostoRealMAQ(sObraIN, objDateTimeInicio, objDateTimeFin, objBBDD);
            dImporteMAT = CostoRealMAT(sObraIN, objDateTimeInicio, objDateTimeFin, objBBDD);
            dImporteGEN = CostoRealGEN(sObraIN, objDateTimeInicio, objDateTimeFin, objBBDD);

            dImporte = dImporteMO + dImporteMAQ + dImporteMAT + dImporteGEN;

            // Every category uses the same inclusive date range. MO, MAQ and MAT come back already
            // rounded to two places and GEN does not, so the total is rounded once more.
            // Decimal.Round with two places uses banker's rounding by default: 10.125 becomes
            // 10.12 and 10.135 becomes 10.14.
            return Decimal.Round(dImporte, 2);
        }

        public static decimal CostoRealMO(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Real labour cost draws on four sources limited to cost centre 'OB', the production
            // budget and the inclusive date range: ParTra hours, CosFaol lines, CosGiol entries
            // and Intart1 rows. Each query also requires the chapter to be blank, null or a
            // chapter of this work and budget in Capitulo, and the decomposition code to be blank,
            // null or one of that chapter's lines in Descomp.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL1;
            string SQL2;
            string SQL3;
            string SQL4;
            string SQL5;
            string SQL6;
            string SQL7;

            decimal dImporte;
            decimal dImporte1;
            decimal dImporte2;
            decimal dImporte3;
            decimal dImporte4;
            decimal dImporte5;
            decimal dImporte6;
            decimal dImporte7;

            // Hours times hourly price for ParTra rows whose trimmed PCenCos is 'OB' and whose
            // PPres is the budget. Example: 8 hours at 20 give 160. Under SQL null rules a null
            // PCap fails NOT LIKE '#%', so only rows with a non-null chapter outside '#' go on to
            // the membership test.
            SQL1 = "SELECT SUM(PHoras * PHorPrec) " +
                    "FROM ParTra " +
                    " WHERE PObra = '" + sObra + "' " +
                    "AND TRIM(PCenCos) = 'OB' " +
                    "AND PPres = '" + sPresu + "' " +
                    " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL " +
                    " AND PCap NOT LIKE '#%' " +
                    " AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosFaol lines with an article code and with a unit code of type MAO in ParUnit for
            // this budget are valued as quantity times price, less the discount percentage
            // FCGLDto. Example: 10 × 20 with a discount of 5 gives 200 − 10 = 190.
            SQL2 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +
                    "FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosFaol lines with the same MAO unit but no article code add their stored FCGLBasI
            // instead of a computed amount. The article-code test separates these lines from those
            // of SQL2, so no line is counted in both.
            SQL3 = "SELECT SUM(FCGLBasI) " +
                    "FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosGiol rows of GILTip 'G' with an MAO unit for this budget add their GILImp. Rows
            // with a null GILImp are excluded outright.
            SQL4 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'G' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosGiol rows of GILTip 'I' pass the same filters as SQL4. Their GILImp is subtracted
            // in the final formula.
            SQL5 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'I' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // Intart1 rows add LIArtPc × LIArtUni when LIIDObr names the work and LIDUCod is an
            // MAO unit. The join also requires LIIDTPre to equal the budget. Example: 5 × 12 gives
            // 60.
            SQL6 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                    " AND ParUnit.ParUniTip = 'MAO' AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' " +
                    "AND LIDUCod <> ' ' " +
                    "AND LIDUCod is not null " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%'" +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // The same valuation on the LIIO side (LIIOObr, LIOUCod, LIIOTPre), subtracted in the
            // final formula. A row whose two sides both pass their filters for this work adds and
            // subtracts the same amount, which nets to zero.
            SQL7 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                    " AND ParUnit.ParUniTip = 'MAO' AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIOObr = '" + sObra + "' " +
                    "AND LIIOCost = 'OB' " +
                    "AND LIOUCod <> ' ' " +
                    "AND LIOUCod is not null " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'" +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";


            dImporte1 = objBBDD.ExecuteDecimal(SQL1);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);
            dImporte4 = objBBDD.ExecuteDecimal(SQL4);
            dImporte5 = objBBDD.ExecuteDecimal(SQL5);
            dImporte6 = objBBDD.ExecuteDecimal(SQL6);
            dImporte7 = objBBDD.ExecuteDecimal(SQL7);

            // The formula is SQL1 + SQL2 + SQL3 + SQL4 − SQL5 + SQL6 − SQL7. Example: 160 + 190 +
            // 50 + 100 − 30 + 80 − 20 = 530, which is then rounded to two places.
            dImporte = dImporte1 + dImporte2 + dImporte3 + dImporte4 - dImporte5 + dImporte6 - dImporte7;


            return Decimal.Round(dImporte, 2);
        }

        public static decimal CostoRealMAQ(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same seven-part structure as CostoRealMO with unit type 'MAQ', but hours come from
            // PartesI1 (PIHoras × PIHorPrec, budget PIPres) instead of ParTra.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL1;
            string SQL2;
            string SQL3;
            string SQL4;
            string SQL5;
            string SQL6;
            string SQL7;
            decimal dImporte;
            decimal dImporte1;
            decimal dImporte2;
            decimal dImporte3;
            decimal dImporte4;
            decimal dImporte5;
            decimal dImporte6;
            decimal dImporte7;

            // The chapter test is written as (PICap IS NULL OR PICap NOT LIKE '#%'), so rows with
            // a null chapter are admitted and then pass the membership test through its IS NULL
            // branch. The same form is used by every query in this method.
            SQL1 = "SELECT SUM(PIHoras * PIHorPrec) " +
                    "FROM PartesI1 " +
                    " WHERE PIObra = '" + sObra + "' " +
                    "AND TRIM(PartesI1.PICenCos) = 'OB' " +
                    "AND PIPres = '" + sPresu + "' " +
                    " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
                    " AND (PICap IS NULL OR PICap NOT LIKE '#%') " +
                    " AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosFaol lines with an article code and an MAQ unit, valued as quantity times price
            // less the discount percentage. Example: 4 × 50 with a discount of 10 gives 200 − 20 =
            // 180.
            SQL2 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +
                    "FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLPrec IS NOT NULL " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') " +
                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosFaol lines with an MAQ unit and no article code add FCGLBasI, which keeps them
            // apart from the lines of SQL2.
            SQL3 = "SELECT SUM(FCGLBasI) " +
                    "FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') " +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosGiol rows of GILTip 'G' with an MAQ unit add GILImp; SQL5 takes GILTip 'I' rows
            // with the same filters for subtraction.
            SQL4 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'G' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%')" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL5 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'I' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%')" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // Intart1 rows on the LIID side with an MAQ unit add their amount; SQL7 takes the LIIO
            // side, which is subtracted.
            SQL6 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' " +
                    "AND LIDUCod <> ' ' " +
                    "AND LIDUCod is not null " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIDCap IS NULL OR LIIDCap NOT LIKE '#%')" +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL7 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                    " AND ParUnit.ParUniTip = 'MAQ' AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIOObr = '" + sObra + "' " +
                    "AND LIIOCost = 'OB' " +
                    "AND LIOUCod <> ' ' " +
                    "AND LIOUCod is not null " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIOCap IS NULL OR LIIOCap NOT LIKE '#%')" +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";


            dImporte1 = objBBDD.ExecuteDecimal(SQL1);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);
            dImporte4 = objBBDD.ExecuteDecimal(SQL4);
            dImporte5 = objBBDD.ExecuteDecimal(SQL5);
            dImporte6 = objBBDD.ExecuteDecimal(SQL6);
            dImporte7 = objBBDD.ExecuteDecimal(SQL7);

            // Same sign pattern as the labour formula: 'I' entries from CosGiol and LIIO-side
            // Intart1 amounts are subtracted, everything else is added, and the result is rounded
            // to two places.
            dImporte = dImporte1 + dImporte2 + dImporte3 + dImporte4 - dImporte5 + dImporte6 - dImporte7;

            return Decimal.Round(dImporte, 2);
        }

        public static decimal CostoRealMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Real materials cost covers the same sources as MO and MAQ except the hour sheets.
            // For each source it runs three queries that split lines by unit code: blank or null
            // unit, a unit whose ParUnit type is 'MAT' for this budget, and a non-blank unit code
            // missing from ParUnit for this work and budget. Lines whose unit is known but of
            // another type are left to the other categories.
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL1;
            string SQL2;
            string SQL3;
            string SQL4;
            string SQL5;
            string SQL6;
            string SQL7;
            string SQL8;
            string SQL9;
            string SQL10;
            string SQL11;
            string SQL12;
            string SQL13;
            string SQL14;
            string SQL15;
            string SQL16;
            string SQL17;
            string SQL18;

            decimal dImporte;
            decimal dImporte1;
            decimal dImporte2;
            decimal dImporte3;
            decimal dImporte4;
            decimal dImporte5;
            decimal dImporte6;
            decimal dImporte7;
            decimal dImporte8;
            decimal dImporte9;
            decimal dImporte10;
            decimal dImporte11;
            decimal dImporte12;
            decimal dImporte13;
            decimal dImporte14;
            decimal dImporte15;
            decimal dImporte16;
            decimal dImporte17;
            decimal dImporte18;


            string SQL_FechaMedición;
            string SQLExistencias_UltimaMedicion;
            string SQLExistencias_Actuales;

            // The three stock adjustments start at 0 and stay there when the work is closed,
            // because the block that fills them is skipped.
            decimal dImporteExistencias_UltimaModicion = 0;
            decimal dImporteExistencias_MedicionActual = 0;
            decimal dImporteExistencias_Total = 0;

            // The first split, for CosFaol lines with an article code and a blank or null unit,
            // valued as quantity times price less the discount. Example: 20 × 3 with a discount of
            // 0 gives 60.
            SQL1 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +
                    " FROM CosFaol " +
                    "WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    "AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLUni IS NOT NULL AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // The second split: CosFaol lines with an article code whose unit is of type 'MAT' in
            // ParUnit for this budget.
            SQL2 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +
                    " FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE  FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLPrec IS NOT NULL " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // The third split: CosFaol lines with an article code whose non-blank unit code is not
            // among the ParUnit codes of this work and budget.
            SQL3 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +

                    " FROM CosFaol " +
                    "WHERE  FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL " +
                    " AND FCGLPrec IS NOT NULL AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND FCGLCodUni NOT IN ( Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresu + "') " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // SQL4 to SQL6 repeat the three-way unit split for CosFaol lines without an article
            // code. They take FCGLBasI and also require it to be non-zero.
            SQL4 = "SELECT SUM(FCGLBasI) " +
                    " FROM CosFaol " +
                    "WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLBASI != 0 AND FCGLUni IS NOT NULL AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL5 = "SELECT SUM(FCGLBasI) " +
                    " FROM CosFaol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                    " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    "AND FCGLCodUni <> ' ' " +
                    "AND FCGLCodUni is not null " +
                    "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLBASI != 0 AND FCGLUni IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL6 = "SELECT SUM(FCGLBasI) " +
                    " FROM CosFaol " +
                    "WHERE  FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap NOT LIKE '#%' " +
                    "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLBASI != 0 AND FCGLUni IS NOT NULL " +
                    "AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND FCGLCodUni NOT IN ( Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresu + "') " +

                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";



            // SQL7 to SQL9 apply the three-way unit split to CosGiol rows of GILTip 'G', which are
            // all added.
            SQL7 = "SELECT SUM(GILImp) " +
                   " FROM CosGiol " +
                    "WHERE GILObr = '" + sObra + "' " +
                    "AND GILCosto = 'OB'" +
                    "AND GILTip = 'G' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    "AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL8 = "SELECT SUM(GILImp) " +
                    " FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'G' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL9 = "SELECT SUM(GILImp) " +
                    " FROM CosGiol " +
                    "WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'G' " +
                    "AND GILCosto = 'OB' " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    "AND GILUCod <> ' ' AND GILUCod IS NOT NULL  AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sPresu + "') " +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";


            // SQL10 to SQL12 apply the same split to CosGiol rows of GILTip 'I', which are all
            // subtracted.
            SQL10 = "SELECT SUM(GILImp) " +
                    " FROM CosGiol " +
                    "WHERE GILObr = '" + sObra + "' " +
                    "AND GILCosto = 'OB' AND GILTip = 'I' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    "AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL11 = "SELECT SUM(GILImp) " +
                    " FROM CosGiol INNER JOIN ParUnit " +
                    "ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                    " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'I' " +
                    "AND GILCosto = 'OB' " +
                    "AND GilUCod <> ' ' " +
                    "AND GilUCod is not null " +
                    "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL12 = "SELECT SUM(GILImp) " +
                    " FROM CosGiol " +
                    "WHERE GILObr = '" + sObra + "' " +
                    "AND GILTip = 'I' " +
                    "AND GILCosto = 'OB' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
                    "AND GILUCod <> ' ' AND GILUCod IS NOT NULL AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sPresu + "') " +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";


            // SQL13 to SQL15 split the Intart1 rows on the LIID side, which are added. SQL13 and
            // SQL15 test LIIDTPre against the budget in the WHERE; SQL14 does it through its
            // ParUnit join.
            SQL13 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM INTART1 " +
                    "WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' AND LIIDTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%'" +
                    "AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";


            SQL14 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                    " AND ParUnit.ParUniTip = 'MAT' AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' " +
                    "AND LIDUCod <> ' ' " +
                    "AND LIDUCod is not null " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%'" +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";


            SQL15 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM Intart1 " +
                    "WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' AND LIIDTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%' " +
                    "AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND LIDUCod NOT IN ( Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sPresu + "') " +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // SQL16 to SQL18 split the Intart1 rows on the LIIO side, which are subtracted, with
            // the same budget tests as their LIID counterparts.
            SQL16 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM INTART1 " +
                    "WHERE LIIOObr = '" + sObra + "' " +
                    "AND  LIIOCost = 'OB' AND LIIOTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'" +
                    "AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";


            SQL17 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM Intart1 INNER JOIN ParUnit " +
                    " ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                    " AND ParUnit.ParUniTip = 'MAT' AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresu + "') " +
                    " WHERE LIIOObr = '" + sObra + "' " +
                    "AND LIIOCost = 'OB' " +
                    "AND LIOUCod <> ' ' " +
                    "AND LIOUCod IS NOT NULL " +
                    "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'" +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL18 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    " FROM Intart1 " +
                    "WHERE LIIOObr = '" + sObra + "' " +
                    "AND LIIOCost = 'OB' AND LIIOTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'" +
                    " AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND LIOUCod NOT IN ( Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sPresu + "') " +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";

            dImporte1 = objBBDD.ExecuteDecimal(SQL1);
            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte3 = objBBDD.ExecuteDecimal(SQL3);
            dImporte4 = objBBDD.ExecuteDecimal(SQL4);
            dImporte5 = objBBDD.ExecuteDecimal(SQL5);
            dImporte6 = objBBDD.ExecuteDecimal(SQL6);
            dImporte7 = objBBDD.ExecuteDecimal(SQL7);
            dImporte8 = objBBDD.ExecuteDecimal(SQL8);
            dImporte9 = objBBDD.ExecuteDecimal(SQL9);
            dImporte10 = objBBDD.ExecuteDecimal(SQL10);
            dImporte11 = objBBDD.ExecuteDecimal(SQL11);
            dImporte12 = objBBDD.ExecuteDecimal(SQL12);
            dImporte13 = objBBDD.ExecuteDecimal(SQL13);
            dImporte14 = objBBDD.ExecuteDecimal(SQL14);
            dImporte15 = objBBDD.ExecuteDecimal(SQL15);
            dImporte16 = objBBDD.ExecuteDecimal(SQL16);
            dImporte17 = objBBDD.ExecuteDecimal(SQL17);
            dImporte18 = objBBDD.ExecuteDecimal(SQL18);

            dImporteExistencias_UltimaModicion = 0;
            dImporteExistencias_MedicionActual = 0;

            // The stock adjustment runs only while IsCerrada reports the work as open. For a
            // closed work the result is the eighteen-query sum alone.
            if (IsCerrada(sObraIN, objBBDD) == false)
            {
                DateTime _objDateTimeInicio;
                DateTime _objDateTimeFin;


                // The adjustment dates come from measurements, not from the requested range. The
                // closing date is what MedProdu.MedicionSiguiente returns for objDateTimeFin. The
                // opening date is what MedicionAnterior returns for that closing date after new
                // DateTime(year, month, day) has dropped its time of day.
                _objDateTimeFin = MedProdu.MedicionSiguiente(sObraIN, objDateTimeFin, objBBDD);
                _objDateTimeInicio = new DateTime(_objDateTimeFin.Year, _objDateTimeFin.Month, _objDateTimeFin.Day);
                _objDateTimeInicio = MedProdu.MedicionAnterior(sObraIN, _objDateTimeInicio, objBBDD);

                // Trace these by query rather than by variable name. CosPtes1 units × price at the
                // closing date goes into dImporteExistencias_UltimaModicion; CosExis1 stock at the
                // opening date goes into dImporteExistencias_MedicionActual; CosExis1 stock at the
                // closing date goes into dImporteExistencias_Total.
                SQL_FechaMedición = "SELECT SUM(CosUnidade * CosPrecio) FROM CosPtes1 WHERE CosObr ='" + sObra + "' AND CosFech =" + objBBDD.SQL.TratarFecha(_objDateTimeFin) + " AND CosUnidade IS NOT NULL AND CosPrecio IS NOT NULL";
                SQLExistencias_UltimaMedicion = "SELECT SUM(CosEUnidad * CosEPrecio) FROM CosExis1 WHERE CosEObr = '" + sObra + "' AND CosEFech =" + objBBDD.SQL.TratarFecha(_objDateTimeInicio) + " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                SQLExistencias_Actuales = "SELECT SUM(CosEUnidad * CosEPrecio) FROM CosExis1 WHERE CosEObr = '" + sObra + "' AND CosEFech =" + objBBDD.SQL.TratarFecha(_objDateTimeFin) + " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                dImporteExistencias_UltimaModicion = objBBDD.ExecuteDecimal(SQL_FechaMedición);
                dImporteExistencias_MedicionActual = objBBDD.ExecuteDecimal(SQLExistencias_UltimaMedicion);
                dImporteExistencias_Total = objBBDD.ExecuteDecimal(SQLExistencias_Actuales);

            }

            // Sign pattern: SQL1 to SQL9 are added, SQL10 to SQL12 ('I' entries) subtracted, SQL13
            // to SQL15 added and SQL16 to SQL18 (LIIO side) subtracted. Then the pending CosPtes1
            // amount and the opening stock are added and the closing stock is subtracted. Example
            // for the adjustment alone: 100 + 300 − 250 = 150.
            dImporte = dImporte1 + dImporte2 + dImporte3 + dImporte4 + dImporte5 + dImporte6 + dImporte7 + dImporte8 +
            dImporte9 - dImporte10 - dImporte11 - dImporte12 + dImporte13 +
            dImporte14 + dImporte15 - dImporte16 - dImporte17 - dImporte18 +
            dImporteExistencias_UltimaModicion + dImporteExistencias_MedicionActual -
            dImporteExistencias_Total;
            return Decimal.Round(dImporte, 2);
        }

        public static decimal CostoRealGEN(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            string sPresu;
            string sObra = Escapar(sObraIN);
            string SQL1;
            string SQL2;
            string SQL3;
            string SQL4;
            string SQL5;
            string SQL6;
            string SQL7;
            string SQL8;

            decimal dImporte, dImporte1, dImporte2, dImporte3, dImporte4, dImporte5, dImporte6, dImporte7, dImporte8;

            // dImporte is a running total. The two hour sums are added to it as soon as they are
            // fetched, and the other queries are added in one expression below.
            dImporte = 0;

            sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));

            // General costs take only rows whose chapter begins with '#'. Such a chapter is
            // neither null nor blank, so the membership test then requires it to be a Capitulo
            // chapter of this work and budget. Example: 6 hours at 25 give 150.
            SQL1 = "SELECT SUM(PHoras * PHorPrec) " +
                    "FROM ParTra " +
                    " WHERE PObra = '" + sObra + "' " +
                    "AND TRIM(PCenCos) = 'OB' " +
                    "AND PPres = '" + sPresu + "' " +
                    " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND PCap LIKE '#%' " +
                    "AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL " +
                    " AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPresu + "'))";

            dImporte1 = objBBDD.ExecuteDecimal(SQL1);
            dImporte += dImporte1;

            // The same hour valuation on PartesI1, with cost centre 'OB', budget PIPres and a
            // chapter beginning with '#'.
            SQL2 = "SELECT SUM(PIHoras * PIHorPrec) " +
                    "FROM PartesI1 " +
                    " WHERE PIObra = '" + sObra + "' " +
                    "AND TRIM(PICenCos) = 'OB' " +
                    "AND PIPres = '" + sPresu + "' " +
                    " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND PICap LIKE '#%' " +
                    "AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
                    " AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresu + "'))";

            dImporte2 = objBBDD.ExecuteDecimal(SQL2);
            dImporte += dImporte2;

            // CosFaol lines with an article code in '#' chapters, valued as quantity times price
            // less the discount. There is no ParUnit join, so every unit type counts.
            SQL3 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) " +
                    "FROM CosFaol " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap LIKE '#%' " +
                    "AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosFaol lines without an article code in '#' chapters add FCGLBasI. Unlike the
            // materials query, this one has no non-zero test on FCGLBasI.
            SQL4 = "SELECT SUM(FCGLBasI) " +
                    "FROM CosFaol " +
                    " WHERE FCGLObr = '" + sObra + "' " +
                    "AND FCGLCosto = 'OB' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND FCGLCap LIKE '#%' " +
                    "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                    " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // CosGiol rows of GILTip 'G' in '#' chapters add GILImp; SQL6 takes the 'I' rows,
            // which are subtracted.
            SQL5 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILCosto = 'OB' " +
                    "AND GILTip = 'G' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL6 = "SELECT SUM(GILImp) " +
                    "FROM CosGiol " +
                    " WHERE GILObr = '" + sObra + "' " +
                    "AND GILCosto = 'OB' " +
                    "AND GILTip = 'I' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILImp IS NOT NULL AND GILCap LIKE '#%'" +
                    " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresu + "'))";

            // Intart1 rows whose LIID side names the work and budget and a '#' chapter add LIArtPc
            // × LIArtUni; SQL8 does the same for the LIIO side, which is subtracted.
            SQL7 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM INTART1 " +
                    " WHERE LIIDObr = '" + sObra + "' " +
                    "AND LIIDCost = 'OB' AND LIIDTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCap  LIKE '#%' AND LIArtUni IS NOT NULL AND LIArtPc IS NOT NULL " +
                    " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresu + "'))";

            SQL8 = "SELECT SUM(LIArtPc * LIArtUni) " +
                    "FROM INTART1 " +
                    " WHERE LIIOObr = '" + sObra + "' " +
                    "AND  LIIOCost = 'OB' AND LIIOTPre = '" + sPresu + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +

                    " AND LIIOCap  LIKE '#%' AND LIArtUni IS NOT NULL AND LIArtPc IS NOT NULL " +
                    " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresu + "'))";

            dImporte3 = objBBDD.ExecuteDecimal(SQL3);
            dImporte4 = objBBDD.ExecuteDecimal(SQL4);
            dImporte5 = objBBDD.ExecuteDecimal(SQL5);
            dImporte6 = objBBDD.ExecuteDecimal(SQL6);
            // SQL8 runs before SQL7, which does not affect the sum. The result is the hours plus
            // SQL3 + SQL4 + SQL5 + SQL7 − SQL6 − SQL8. Example: 300 + 300 + 50 + 40 + 60 − 10 − 20
            // = 720.
            dImporte8 = objBBDD.ExecuteDecimal(SQL8);
            dImporte7 = objBBDD.ExecuteDecimal(SQL7);
            dImporte = dImporte + dImporte3 + dImporte4 + dImporte5 + dImporte7 - dImporte6 - dImporte8;

            // Unlike the MO, MAQ and MAT cost methods, the value comes back unrounded; CostoReal
            // rounds the total afterwards.
            return dImporte;
        }

        public static decimal CostoRealSUB(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            string sPresu = Escapar(ObraPres.PresuProduccion(sObraIN, objBBDD));
            string sObra = Escapar(sObraIN);
            string SQL;

            decimal dImporte;

            // Subcontract cost sums FsGlBasi from SUBCOFAL over the inclusive date range, with the
            // usual chapter and decomposition membership tests but no cost-centre filter and no
            // '#' chapter exclusion. Example: bases of 1000.005 and 200 add to 1200.005, which
            // banker's rounding turns into 1200.00.
            SQL = "SELECT SUM(FsGlBasi) " +
                    "FROM SUBCOFAL " +
                    "WHERE ObrCod = '" + sObra + "' " +
                    " AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FSCAPCOD IS NULL OR FSCAPCOD = ' ' OR FSCAPCOD in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObra + "' AND Capitulo.TPreCod = '" + sPresu + "')) " +
                    " AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ' OR FSPARDESCOD in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObra + "' AND Descomp.CapCod = SubCofal.FSCAPCOD AND Descomp.TPreCod = '" + sPresu + "'))";

            dImporte = objBBDD.ExecuteDecimal(SQL);

            return Decimal.Round(dImporte, 2);
        }

        /// <summary>
        /// Comprueba si existe en la tabla de obras la obra pasada como argumento.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra a buscar.</param>
        /// <returns>Boolean value.</returns>
        public static bool Existe(string sCodigoObra, BBDD objBBDD)
        {
            // Counts the Obras rows for the code; any positive count means the work exists, and
            // duplicate codes still give true.
            string SQL = "SELECT COUNT(*) FROM Obras WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra);
            long lNumRegistros = 0;

            lNumRegistros = objBBDD.ExecuteInt64(SQL);

            if (lNumRegistros > 0)
            {
                return true;
            }
            return false;
        }

        public static bool Existe(string sCodigoObra, string sEmpresa, BBDD objBBDD)
        {
            // The same existence test narrowed to one company: both the code and ObrEmp must match
            // for the count to be positive.
            string SQL = "SELECT COUNT(*) FROM Obras WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + " AND " + objBBDD.SQL.TratarCadena("ObrEmp", sEmpresa);
            long lNumRegistros = 0;

            lNumRegistros = objBBDD.ExecuteInt64(SQL);

            if (lNumRegistros > 0)
            {
                return true;
            }
            return false;
        }

        public static string Empresa(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Returns ObrEmp, the company column that the listing methods compare with
            // DatosUserGeneral.Empresa.
            string SQLSel = "SELECT ObrEmp FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);
            string sEmpresa = "";

            sEmpresa = objBBDD.ExecuteString(SQLSel);

            return sEmpresa;
        }

        /// <summary>
        /// Devuelve el Código Postal de la Obra a través de su código
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <returns></returns>
        public static long CodigoPostal(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // ObrCP is read as a 64-bit integer, so a leading zero does not survive: a code
            // written 08001 comes back as 8001.
            string SQLSel = "SELECT ObrCP FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);
            long lCodigoPostal = 0;

            lCodigoPostal = objBBDD.ExecuteInt64(SQLSel);

            return lCodigoPostal;
        }

        /// <summary>
        /// Devuelve la dirección de la Obra a través de su código
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <returns></returns>
        public static string Direccion(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            string SQLSel = "SELECT ObrDir FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string DireccionComplemento(string sCodigoObra, BBDD objBBDD)
        {
            string sRet = "";

            long lCodigoPostal = CodigoPostal(sCodigoObra, objBBDD);
            // A zero postal code is taken to mean none. The method then returns an empty string
            // without looking up the town or province.
            if (lCodigoPostal != 0)
            {
                string sPoblacion = CPostale.Poblacion(lCodigoPostal, objBBDD);
                string sProvincia = Provinci.Nombre(CPostale.Provincia(lCodigoPostal, objBBDD), objBBDD);
                // The text is built in a fixed order: the code, then a space and the town if
                // non-empty, then the province in parentheses if non-empty. Example: code 12345
                // with town Villa and province Norte gives "12345 Villa (Norte)"; with an empty
                // town it gives "12345 (Norte)".
                sRet = Convert.ToString(lCodigoPostal);
                if (!sPoblacion.Equals(""))
                {
                    sRet = sRet + " " + sPoblacion;
                }

                if (!sProvincia.Equals(""))
                {
                    sRet = sRet + " (" + sProvincia + ")";
                }

            }

            return sRet;
        }
        public static string Poblacion(string sCodigoObra, BBDD objBBDD)
        {
            // Unlike DireccionComplemento, this method passes a zero postal code straight to
            // CPostale.Poblacion.
            long lCodNumPostal = CodigoPostal(sCodigoObra, objBBDD);
            return CPostale.Poblacion(lCodNumPostal, objBBDD);
        }

        public static long Provincia(string sCodigoObra, BBDD objBBDD)
        {
            // Returns the province code that CPostale.Provincia gives for the work's postal code,
            // with no special case for zero.
            long lCodNumPostal = CodigoPostal(sCodigoObra, objBBDD);
            return CPostale.Provincia(lCodNumPostal, objBBDD);
        }

        public static string ProvinciaDesc(string sCodigoObra, BBDD objBBDD)
        {
            long lcodigoProvincia = Provincia(sCodigoObra, objBBDD);
            // Chains the province-code lookup into Provinci.Nombre and trims the name, which
            // removes padding when it is stored in a fixed-width column.
            return Provinci.Nombre(lcodigoProvincia, objBBDD).Trim();
        }
        /// <summary>
        /// Obtiene la cuenta de gastos asociada a la obra pasada como argumento.
        /// </summary>
        /// <param name="CodigoObra">Char value. Código de la obra deseada.</param>
        /// <returns>Char value.</returns>
        public static string CuentaGastos(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Returns ObrCtaG as stored. The comparison fragment comes from TratarCadena, as in
            // the other single-column lookups.
            string SQLSel = "SELECT ObrCtaG FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        /// <summary>
        /// Obtiene la base de datos de precios asociada a la obra pasada como argumento.
        /// </summary>
        /// <param name="CodigoObra">Char value. Código de la obra deseada.</param>
        /// <returns>Char value.</returns>
        public static string BaseDatosPrecios(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // MaeUniBDat is the same column that the filtered ObrasActivas and ObrasAbiertas
            // overloads compare with sCodigoBDDPrecios.
            string SQLSel = "SELECT MaeUniBDat FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string JefeProduccion(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Reads ObrJPro for the work through the same WHERE + TratarCadena pattern as
            // Descripcion.
            string SQLSel = "SELECT ObrJPro FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string JefeObra(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Reads ObrJObr for the work; the result is whatever ExecuteString returns for that
            // column.
            string SQLSel = "SELECT ObrJObr FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string Telefono(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Reads ObrTel, the same column that ObrasPrecioPedido includes in its listing.
            string SQLSel = "SELECT ObrTel FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string Fax(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Reads ObrFax for the work with the shared lookup pattern.
            string SQLSel = "SELECT ObrFax FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        public static string TipoIva(string sCodigoObra, BBDD objBBDD)
        {
            SQL objSql = objBBDD.SQL;
            // Returns ObrTipIva as a string, exactly as ExecuteString delivers it.
            string SQLSel = "SELECT ObrTipIva FROM Obras WHERE" + objSql.TratarCadena("ObrCod", sCodigoObra);

            return objBBDD.ExecuteString(SQLSel);
        }

        /// <summary>
        /// Comprueba si existe una promoción
        /// </summary>
        /// <param name="sCodigoPromocion"></param>
        /// <returns></returns>
        public static bool ExistePromocion(string sCodigoPromocion, BBDD objBBDD)
        {
            // The promotion code is looked up in the ObrCod column of Obras, exactly as Existe
            // does, so a promotion is found only if a work with that code exists.
            string SQL = "SELECT COUNT(*) FROM Obras WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoPromocion);
            long lNumRegistros = 0;

            lNumRegistros = objBBDD.ExecuteInt64(SQL);

            if (lNumRegistros > 0)
            {
                return true;
            }
            return false;
        }


    }
}
