/*
 * Keeps the counters in CONTTER aligned with the data they number. Each method builds one or more
 * SQL statements and runs them in order through ExecuteNonQuery on the caller's BBDD. The
 * Construir methods recompute counters from the highest codes in other tables or retype a column.
 * InicializarContadorIntercambios zeroes CONTEXP, and UpdateProveedores sets CONTPRO to a given
 * code and resets that supplier's fields in REPRO. Except in UpdateProveedores, a failing
 * statement is logged and rethrown, and the statements after it do not run.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for ContTer.
	/// </summary>
	public class ContTer
	{
		public ContTer()
		{}

        #region Acciones

        /// <summary>
        /// Copies the highest PRRCOD in REPRO into CONTPRO as it stands, without adding one; if
        /// REPRO has no rows, MAX yields NULL and CONTPRO becomes NULL.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL cSQL = objBBDD.SQL;
            try
            {
                string[] comandos = new string [1];
                comandos[0] = "UPDATE CONTTER SET CONTPRO = (SELECT MAX(PRRCOD) FROM REPRO)";
                foreach (string comando in comandos)
                {
                    objBBDD.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                BrariTor.Log.LogException (e, "Error al modificar la tabla ContTer");
                throw e;
            }
        }

        /// <summary>
        /// Each statement sets a counter to the next free code of its source table using Oracle
        /// DECODE. When MAX is NULL because the table is empty, the counter becomes 0; otherwise it
        /// becomes MAX plus one. For example, a highest INTCOD of 41 gives CONTINT 42.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL cSQL = objBBDD.SQL;
            try
            { 
                string[] comandos = new string [14];
                comandos[0] = "UPDATE CONTTER SET CONTINT = (SELECT DECODE(MAX(INTCOD),null,0, MAX(INTCOD)+ 1) FROM INTART)";
                comandos[1] = "UPDATE CONTTER SET CONTEXP = (SELECT DECODE(MAX(CEXCOD),null,0,MAX(CEXCOD) + 1) FROM CEXPMAQ)";
                comandos[2] = "UPDATE CONTTER SET CONTTIM = (SELECT DECODE(MAX(TIMCOD),null,0,MAX(TIMCOD)+1) FROM TIMBRES)";
                comandos[3] = "UPDATE CONTTER SET CONTTIM = (SELECT DECODE(MAX(TIMCOD),null,0,MAX(TIMCOD)+1) FROM TIMBRES)";
                comandos[4] = "UPDATE CONTTER SET CONTCLI1 = (SELECT DECODE(MAX(CLICOD),null,0, MAX(CLICOD)+ 1) FROM CLIPOTEN)";
                comandos[5] = "UPDATE CONTTER SET CONTPRO = (SELECT DECODE(MAX(PRRCOD),null,0, MAX(PRRCOD) + 1) FROM REPRO)";
                comandos[6] = "UPDATE CONTTER SET CONTBAN = (SELECT DECODE(MAX(BARCOD),null,0, MAX(BARCOD) + 1) FROM TEBAN)";
                comandos[7] = "UPDATE CONTTER SET CONTCLI1 = (SELECT DECODE(MAX(CLTCOD),null,0, MAX(CLTCOD) + 1) FROM TECLI)";
                comandos[8] = "UPDATE CONTTER SET CONREFEC = (SELECT DECODE(MAX(RECNRO),null,0, MAX(RECNRO) + 1) FROM REMECOBR)";
                // Only rows whose trimmed CLRCICO is at least 9 characters long are read. SUBSTR
                // takes up to seven characters from position 9 and TO_NUMBER converts them, so
                // "0000123" in those positions yields 123 and CONEMPCLI becomes 124. If those
                // characters are not numeric, the statement errors and the loop stops.
                comandos[9] = "UPDATE CONTTER SET CONEMPCLI = (SELECT DECODE(MAX(TO_NUMBER(SUBSTR(CLRCICO,9,7))),null,0, MAX(TO_NUMBER(SUBSTR(CLRCICO,9,7))) + 1) FROM TECLICTA WHERE LENGTH(TRIM(CLRCICO)) >= 9)";
                comandos[10] = "UPDATE CONTTER SET CONTPV = (SELECT DECODE(MAX(TPVCOD),null,0, MAX(TPVCOD) + 1) FROM TPV_CENC)";
                comandos[11] = "UPDATE CONTTER SET CONPOLT = (SELECT DECODE(MAX(POCON),null,0, MAX(POCON) + 1) FROM POLTRA)";
                comandos[12] = "UPDATE CONTTER SET CONREGI = (SELECT DECODE(MAX(REGICOD),null,0, MAX(REGICOD) + 1) FROM PROVINCI)";
                comandos[13] = "UPDATE CONTTER SET CONCODP = (SELECT DECODE(MAX(CPOSCOD),null,0, MAX(CPOSCOD) + 1) FROM CPOSTALE)";
                // Runs in array order, so a failing UPDATE ends the loop and the counters listed
                // after it keep their old values.
                foreach (string comando in comandos)
                {
                    objBBDD.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                BrariTor.Log.LogException (e, "Error al modificar la Tabla ContTer");
                throw e;
            }
        }


        /// <summary>
        /// Retypes ContInt to NUMBER(10) using Oracle's ALTER TABLE ... MODIFY syntax.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL cSQL = objBBDD.SQL;
            string sComando;

            try
            {
                sComando = "ALTER TABLE CONTTER MODIFY ContInt NUMBER(10)";
                string[] comandos = new string [1];
                comandos[0] = sComando;
                foreach (string comando in comandos)
                {
                    objBBDD.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {

                BrariTor.Log.LogException (e, "Error al modificar la tabla CONTTER");
                throw e;
            }
        }


        /// <summary>
        /// Inicializa el contador de intercambios a cero.
        /// </summary>
        public static void InicializarContadorIntercambios(BBDD objTransaccion)
        {
            // Every provider branch chooses the same UPDATE, which sets CONTEXP to 0 on every row
            // of CONTTER.
            string sSQL = "";

            try
            {
                if (objTransaccion.IsAccess())
                {
                    sSQL = "UPDATE CONTTER SET CONTEXP = 0";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sSQL = "UPDATE CONTTER SET CONTEXP = 0";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sSQL = "UPDATE CONTTER SET CONTEXP = 0";
                }
                objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception e)
            {
                BrariTor.Log.LogException (e, "Error al modificar la tabla CONTTEXP");
                throw e;
            }
        }

        /// <summary>
        /// Has no try/catch, so errors reach the caller without being logged. The counter is set to
        /// the given code first; then the REPRO row with that PRRCOD gets both dates set to the
        /// earliest DateTime, PRRCON set to 0, and the text fields set to 'S ' or a single space.
        /// </summary>
        public static void UpdateProveedores(long iCodProveedor, BBDD objTransaccion)
        {
            string[] sValores;
            SQL objSQL = objTransaccion.SQL;
            // new DateTime(1, 1, 1) equals DateTime.MinValue; TratarFecha writes it into PREFECH
            // and PRRAFPOD.
            DateTime dtFecha = new DateTime(1, 1, 1);

            string[] asCosultas = { "UPDATE CONTTER SET CONTPRO = " + objSQL.TratarNumero(iCodProveedor),
                                "UPDATE REPRO SET PREFECH = " + objSQL.TratarFecha(dtFecha) + ", PRRCON = " + objSQL.TratarNumero(0) + ", " +
                                "PRRTIPIVA = 'S ', PRRACTCOD = ' ', PRRACTDSC = ' ', PRRAFPOD = " + objSQL.TratarFecha(dtFecha) + " WHERE " + objSQL.TratarNumero("PRRCOD", iCodProveedor)};

            sValores = asCosultas;

            // The statements run in array order, so CONTPRO has already changed if the REPRO
            // update then fails.
            foreach (string sEntrada in sValores) // Execute
            {
                objTransaccion.ExecuteNonQuery(sEntrada);
            }
        }

        #endregion
    }
}
