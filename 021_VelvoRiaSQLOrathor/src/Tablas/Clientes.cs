/*
 * Reads and writes the CLIENTES table through the caller's BBDD object. A schema step adds
 * ClrNroCta, and lookups test for a client by ClRDNI or build a display name. A fixed SELECT lists
 * the columns used in the exchange, and two methods insert or update a client from separate
 * fields. Both of those split the surname text at spaces into ClRApe1 and ClRApe2 and quote every
 * value through the Tratar helpers. Only Construir1 and InserCliExternos log before rethrowing.
 */
using System;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Clientes.
	/// </summary>
	public class Clientes
	{
		public Clientes()
		{}

        public static void Construir1(BBDD objTransaccion)
        {
            SQL cSQL = objTransaccion.SQL;

            try
            {
                string[] comandos = new string[1];
                comandos[0] = "ALTER TABLE CLIENTES ADD ClrNroCta CHAR(10)";

                foreach (string comando in comandos)
                {
                    objTransaccion.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                Log.LogException (e, "Error al modificar la tabla CLIENTES");
                throw e;
            }
        }

        /// <summary>
        /// Counts the rows whose ClRDNI matches, with the condition built by the two-argument
        /// TratarCadena. Any count above zero, duplicates included, gives true.
        /// </summary>
        public static bool Existe(string sDniNif, BBDD objBBDD)
        {
            string sSQL = "";

            sSQL = "SELECT COUNT(*) FROM Clientes WHERE";
            sSQL = sSQL + objBBDD.SQL.TratarCadena("ClRDNI", sDniNif);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns only SQL text and executes nothing; callers run it on their own BBDD.
        /// </summary>
        public static string selectGetClientesPromotora()
        {
            // Cuidado con cambiar esta sentencia ya que varia la exportacion e importacion de Clientes (en el intercambio).
            string sSQL = "SELECT CLRDNI, CLRTIPDNI, CLRTIP, " + 
                "CLRNOM, CLRAPE1, CLRAPE2, " +   
                " CLREMPR, CLRDIR, CLRCP, " + 
                "CLRTELPAR1, CLRTELPAR2, CLRTELTRA, CLRTELFAX, " + 
                "CLRPROF, CLRESTC, CLREDAD, CLRNHIJ, CLRFECH, CLRFDNI, " + 
                "CLRCPDNI, CLRANO, CLRAA1, CLRAA2, CLRADI, CLRACP, " + 
                "CLRADNI, CLRATIPDNI, CLRAFDNI, CLRACPDNI, CLRACA, CLRANOT, " + 
                "CLRAFPOD, CLRANESC, CLRANACI FROM CLIENTES";

            return sSQL;
        }

        /// <summary>
        /// Uses the trimmed ClrEmpr when it is not null. Otherwise a second query builds "Ape1
        /// Ape2, Nom", with null parts turned into empty text and the operator taken from
        /// SimboloConcat. For example, Ruiz, Gil and Ana give "Ruiz Gil, Ana".
        /// </summary>
        public static string NombreCompleto(string sDniNif, BBDD objBBDD)
        {
            string sSQL = "SELECT RTRIM(ClrEmpr) FROM Clientes WHERE" + objBBDD.SQL.TratarCadena("ClRDNI", sDniNif);
            object oResultado = objBBDD.ExecuteString(sSQL);

            if (objBBDD.IsNulo(oResultado, typeof(string)))
            {
                sSQL = "SELECT RTRIM(" + objBBDD.SQL.ConvertirNuloA("ClrApe1", "") + ") " + objBBDD.SQL.SimboloConcat() + " ' ' " + objBBDD.SQL.SimboloConcat() + " RTRIM(" + objBBDD.SQL.ConvertirNuloA("ClrApe2", "") + ") "  + objBBDD.SQL.SimboloConcat() + " ', ' " + objBBDD.SQL.SimboloConcat() + " RTRIM(" + objBBDD.SQL.ConvertirNuloA("ClrNom", "") + ") FROM Clientes WHERE" + objBBDD.SQL.TratarCadena("ClRDNI", sDniNif);
                return objBBDD.ExecuteString(sSQL);
            }
            else
            {
                return Convert.ToString(oResultado);
            }
        }

        /// <summary>
        /// Returns the int from ExecuteNonQuery; a failure is logged with the full INSERT text
        /// built so far and then rethrown.
        /// </summary>
        public static int InserCliExternos(string sCedula, string sApellidos, string sNombres, string sEmpresa, long iCPostal, long iCPDni, string sDireccion, string sEstadoCivil, DateTime objFecha, string sTipoDoc, string sNroCta, BBDD objTransaccion)
        {
            string sSQL = "";
            string sApe1 = string.Empty;
            string sApe2 = string.Empty;
            int iResultado;
            string[] sValores;

            try
            {
                // Only the first two space-separated words are kept: "Ruiz Gil Soto" gives Ruiz
                // and Gil, and a single word leaves ClRApe2 empty. A double space makes the second
                // word empty, and null throws. The loop body ignores s, so every pass assigns the
                // same two values.
                sValores = sApellidos.Split(' ');
                foreach (string s in sValores)
                {
                    sApe1 = sValores[0];
                    sApe2 = sValores.Length > 1 ? sValores[1] : string.Empty;
                }

                sSQL = "INSERT INTO CLIENTES(ClRDNI, ClRApe1, ClRApe2, ClRNom, ClREmpr, ClRCP, ClrCPDni, ClRDir, ClREstC," +
                        "ClRFDNI, ClrTipDNI, ClrNroCta) VALUES(" +
                        objTransaccion.SQL.TratarCadena(sCedula) + "," +
                        objTransaccion.SQL.TratarCadena(sApe1) + "," +
                        objTransaccion.SQL.TratarCadena(sApe2) + "," +
                        objTransaccion.SQL.TratarCadena(sNombres) + "," +
                        objTransaccion.SQL.TratarCadena(sEmpresa) + "," +
                        objTransaccion.SQL.TratarNumero(iCPostal) + "," +
                        objTransaccion.SQL.TratarNumero(iCPDni) + "," +
                        objTransaccion.SQL.TratarCadena(sDireccion) + "," +
                        objTransaccion.SQL.TratarCadena(sEstadoCivil) + "," +
                        objTransaccion.SQL.TratarFecha(objFecha) + "," +
                        objTransaccion.SQL.TratarCadena(sTipoDoc) + "," +
                        objTransaccion.SQL.TratarCadena(sNroCta) +
                        ")";
                iResultado = objTransaccion.ExecuteNonQuery(sSQL);

                return iResultado;
            }
            catch (Exception e)
            {
                Log.LogException(e, "Parámetros extra: Query = " + sSQL);
                throw e;
            }
        }

        /// <summary>
        /// Applies the same field mapping as InserCliExternos to the row matched on ClRDNI, which
        /// itself is left unchanged. There is no try/catch.
        /// </summary>
        public static int UpdateCliExternos(string sCedula, string sApellidos, string sNombres, string sEmpresa, long iCPostal, long iCPDni, string sDireccion, string sEstadoCivil, DateTime objFecha, string sTipoDoc, string sNroCta, BBDD objTransaccion)
        {
            string sSQL = "";
            string sApe1 = string.Empty;
            string sApe2 = string.Empty;
            string[] sValores;

            // Same surname split as in InserCliExternos, so only the first two words reach ClRApe1
            // and ClRApe2.
            sValores = sApellidos.Split(' ');

            foreach (string s in sValores)
            {
                sApe1 = sValores[0];
                sApe2 = sValores.Length > 1 ? sValores[1] : string.Empty;
            }

            sSQL = "UPDATE CLIENTES SET ClRApe1 = " + objTransaccion.SQL.TratarCadena(sApe1) +
                    ",ClRApe2 = " + objTransaccion.SQL.TratarCadena(sApe2) +
                    ",ClRNom = " + objTransaccion.SQL.TratarCadena(sNombres) +
                    ",ClREmpr = " + objTransaccion.SQL.TratarCadena(sEmpresa) +
                    ",ClRCP = " + objTransaccion.SQL.TratarNumero(iCPostal) +
                    ",ClrCPDni = " + objTransaccion.SQL.TratarNumero(iCPDni) +
                    ",ClRDir = " + objTransaccion.SQL.TratarCadena(sDireccion) + 
                    ",ClREstC = " + objTransaccion.SQL.TratarCadena(sEstadoCivil) +
                    ",ClRFDNI = " + objTransaccion.SQL.TratarFecha(objFecha) +
                    ",ClrTipDNI = " + objTransaccion.SQL.TratarCadena(sTipoDoc) +
                    ",ClrNroCta = " + objTransaccion.SQL.TratarCadena(sNroCta) +
                    "WHERE " + objTransaccion.SQL.TratarCadena("ClRDNI", sCedula);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }
    }
}
