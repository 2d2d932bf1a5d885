/*
 * Reads and updates payable maturities in CarPago. Two queries count and total the type 'P' rows
 * of a CPDom value for the current user's company. Another returns the trimmed CPDom of a receipt
 * that carries no invoice, and a recursive lookup climbs CPRecAgru links to the top receipt and
 * reads its payment date from Doccp. The invoice-level methods mirror CarCobro:
 * MontoTotalVencimientos and the five-argument Vencimientos share one filter, UpdateImporteVenc
 * changes one maturity by cprec, and the one-argument Vencimientos lists rows that do have a
 * linked document.
 */
using System;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class CarPago
	{
		/// <summary>
		/// Counts the open type 'P' rows for sDomiciliacion in the company
		/// BrariTor.DatosUserGeneral.Empresa. An open row has no payment date, is not locked and
		/// has no linked document company or number. Because the company filter makes EmIBCod
		/// non-null, COUNT(EmIBCod) equals the number of matching rows.
		/// </summary>
		public static Int64 NumeroPagaresDeUnaDomiciliacion(string sDomiciliacion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSql = "SELECT COUNT(EmIBCod) FROM CarPago WHERE CPDom = " + objBBDD.SQL.TratarCadena(sDomiciliacion)
                          + " AND CPTip = 'P' AND" + objBBDD.SQL.NuloFecha("CPFecPag")
                          + "AND" + objBBDD.SQL.NuloCaracter("CPBloqueo") + "AND" + objBBDD.SQL.NuloCaracter("CPEmpDCP")
                          + "AND" + objBBDD.SQL.NuloNumerico("CPNroDCP") + "AND" + objBBDD.SQL.TratarCadena("Emibcod", BrariTor.DatosUserGeneral.Empresa);
            return objBBDD.ExecuteInt64(sSql);
        }

		/// <summary>
		/// Sums CPImp over exactly the rows that NumeroPagaresDeUnaDomiciliacion counts.
		/// </summary>
		public static decimal ImportePagaresDeUnaDomiciliacion(string sDomiciliacion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSql = "SELECT SUM(CPImp) FROM CarPago WHERE CPDom = " + objBBDD.SQL.TratarCadena(sDomiciliacion)
				+ " AND CPTip = 'P' AND" + objBBDD.SQL.NuloFecha("CPFecPag")
				+ "AND" + objBBDD.SQL.NuloCaracter("CPBloqueo") + "AND" + objBBDD.SQL.NuloCaracter("CPEmpDCP")
				+ "AND" + objBBDD.SQL.NuloNumerico("CPNroDCP") + "AND" + objBBDD.SQL.TratarCadena("Emibcod", BrariTor.DatosUserGeneral.Empresa);
            return objBBDD.ExecuteDecimal(sSql);
        }
		/// <summary>
		/// Finds receipt iNumeroRecibo of provider iProveedor in the current company that has
		/// neither invoice number nor invoice date, and returns its CPDom trimmed by the database.
		/// The two numbers are inserted with Convert.ToString, not TratarNumero.
		/// </summary>
		public static string DomiciliacionPagarePadre(Int64 iProveedor, Int64 iNumeroRecibo, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT TRIM(CPDom) FROM CarPago WHERE EmIBCod = " + objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) +
							" AND CPPro = " + System.Convert.ToString(iProveedor) + 
							" AND" + objBBDD.SQL.NuloCaracter("CPFacNro") + 
							"AND" + objBBDD.SQL.NuloFecha("CPFacFec") + 
							"AND CPRec = " + System.Convert.ToString(iNumeroRecibo);

			return  objBBDD.ExecuteString(sSql);
		}
		/// <summary>
		/// Follows grouping links upward. It reads receipt iRecAgru, and if that row's CPRecAgru is
		/// non-zero it calls itself with that value. At the receipt whose CPRecAgru is 0, it uses
		/// CPEmpDCP and CPNroDCP to fetch DCPFecPag from Doccp. For example, receipt 10 grouped
		/// into 25, where 25 has CPRecAgru 0 and document 7, returns the payment date of document 7
		/// after two reads of CarPago.
		/// </summary>
		public static DateTime FechaPagoUltimoNivelRecibosAgrupados(string sEmpresa, Int64 iProveedor, Int64 iRecAgru, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CPRecAgru,CPEmpDCP,CPNroDCP FROM CarPago WHERE"
						+ objBBDD.SQL.TratarCadena("EmIBCod", sEmpresa)
						+ "AND" + objBBDD.SQL.TratarNumero("CPPro", iProveedor) 
						+ "AND" + objBBDD.SQL.TratarNumero("CPRec", iRecAgru);			
			System.Data.DataTable dt = new System.Data.DataTable();
			objBBDD.CargarDataTable(dt, sSql);

			// Rows[0] requires the receipt to exist, so an empty result throws here.
			Int64 iCPRecAgru = System.Convert.ToInt64(dt.Rows[0]["CPRecAgru"]);
			if(iCPRecAgru == 0)
			{
				string sEmpDCP = System.Convert.ToString(dt.Rows[0]["CPEmpDCP"]);
				Int64 iNroDCP = System.Convert.ToInt64(dt.Rows[0]["CPNroDCP"]);
                // The Doccp join matches DCPEmp and DCPCont to the top receipt's document company
                // and number. This query is not limited to sEmpresa or iProveedor.
                sSql = "SELECT Doccp.DCPFecPag " +
                        " FROM CarPago " +
                        " INNER JOIN Doccp ON CarPago.CPEmpDCP = Doccp.DCPEmp AND CarPago.CPNroDCP = Doccp.DCPCont " +
                        " WHERE CarPago.CPEmpDCP = " + objBBDD.SQL.TratarCadena(sEmpDCP) + 
	                    " AND CarPago.CPNroDCP = " + objBBDD.SQL.TratarCadena(iNroDCP);
				return  objBBDD.ExecuteDateTime(sSql);
			}
			else
			{
				return FechaPagoUltimoNivelRecibosAgrupados(sEmpresa, iProveedor, iCPRecAgru, objBBDD);
			}
		}
		/// <summary>
		/// Sums CPImp over the open maturities of one supplier invoice: no payment date, no
		/// grouping receipt, no retention and no linked document company or number.
		/// </summary>
		public static decimal MontoTotalVencimientos(string sEmpresa, Int64 iCodProveedor, string sNroFactura, DateTime dtFechaFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSql = "SELECT SUM(CPImp) FROM CarPago WHERE emibcod = " + objBBDD.SQL.TratarCadena(sEmpresa) + 
                          " AND cppro = " + objBBDD.SQL.TratarNumero(iCodProveedor) + " AND cpfacnro = "  + objBBDD.SQL.TratarCadena(sNroFactura) + 
                          " AND cpfacfec = " + objBBDD.SQL.TratarFecha(dtFechaFac) + " AND " + objBBDD.SQL.NuloFecha("CPFecPag") + "AND" + objBBDD.SQL.NuloNumerico("CPRecAgru") + "AND" + objBBDD.SQL.NuloCaracter("CPReten")
                          + "AND" + objBBDD.SQL.NuloCaracter("CPEmpDCP") + "AND" + objBBDD.SQL.NuloNumerico("CPNroDCP");
            return objBBDD.ExecuteDecimal(sSql);
        }
        /// <summary>
        /// Returns the rows that MontoTotalVencimientos adds up, ordered by CPREC.
        /// </summary>
        public static System.Data.DataTable Vencimientos(string sEmpresa, Int64 iCodProveedor, string sNroFactura, DateTime dtFechaFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dtDatos = new System.Data.DataTable();

			// La fechade pago (CPFecPag) no tiene por que estar informada al crearse un vencimiento en CarPago
            string sSql = "SELECT emibcod, cppro, cpfacnro, cpfacfec, cprec, cpimp FROM CarPago WHERE emibcod = "
				+ objBBDD.SQL.TratarCadena(sEmpresa) 
				+ " AND cppro = " + objBBDD.SQL.TratarNumero(iCodProveedor)
				+ " AND cpfacnro = " + objBBDD.SQL.TratarCadena(sNroFactura) 
                + " AND cpfacfec = " + objBBDD.SQL.TratarFecha(dtFechaFac) 
				+ " AND "	+ objBBDD.SQL.NuloFecha("CPFecPag") 
				+ "AND"		+ objBBDD.SQL.NuloNumerico("CPRecAgru") 
				+ "AND"		+ objBBDD.SQL.NuloCaracter("CPReten")
                + "AND"		+ objBBDD.SQL.NuloCaracter("CPEmpDCP") 
				+ "AND"		+ objBBDD.SQL.NuloNumerico("CPNroDCP")
				+ " ORDER BY CPREC" ;
            objBBDD.CargarDataTable(dtDatos, sSql);
            return dtDatos;
        }

        /// <summary>
        /// Lists maturities that do have both a document company and a document number, which is
        /// the opposite of the open filter above. An empty sEmpresa returns them for every company,
        /// and a null sEmpresa throws on Equals.
        /// </summary>
        public static System.Data.DataTable Vencimientos(string sEmpresa, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dtDatos = new System.Data.DataTable();

            string sSql = "SELECT CPEMPDCP as Empresa, CPFACNRO as Factura, CPFACFEC as Fecha_Factura, CPFVTO as Fecha_Vencimiento, CPIMP as Importe, CPNRODCP as Contador FROM CARPAGO WHERE "
                + objBBDD.SQL.NoNuloCaracter("CPEMPDCP")
                + " AND " + objBBDD.SQL.NoNuloNumerico("CPNRODCP");
            if (!sEmpresa.Equals(string.Empty))
            {
                sSql += " AND emibcod = "  + objBBDD.SQL.TratarCadena(sEmpresa);
            }
            objBBDD.CargarDataTable(dtDatos, sSql);
            return dtDatos;
        }

        /// <summary>
        /// Same contract as CarCobro.UpdateImporteVenc: it returns true when at least one row
        /// matched the invoice key plus cprec. The amount is again concatenated as quoted text.
        /// </summary>
        public static bool UpdateImporteVenc(string sEmpresa, Int64 iCodProveedor, string sNroFactura, DateTime dtFechaFac, Int64 iCpRec, Decimal dNuevoImp, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSql = "UPDATE CarPago SET  cpimp = '" + dNuevoImp + "' WHERE emibcod = " + objBBDD.SQL.TratarCadena(sEmpresa) 
                + " AND cppro = " + objBBDD.SQL.TratarNumero(iCodProveedor) 
                + " AND cpfacnro = " + objBBDD.SQL.TratarCadena(sNroFactura)
                + " AND cpfacfec = " + objBBDD.SQL.TratarFecha(dtFechaFac) 
                + " AND cprec = " + objBBDD.SQL.TratarNumero(iCpRec);

            int iNroRegAfectados = objBBDD.ExecuteNonQuery(sSql);
            // Y comprobamos que haya existido...
            if (iNroRegAfectados > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same steps as CarCobro.Construir1 for the CP columns: widen CPCTAPRO to CHAR(20), add
        /// CPIBPA, CPIBDC and CPBIC, then set them to a space. The first failing statement stops
        /// the rest and is logged and rethrown.
        /// </summary>
        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSql = objBBDD.SQL;
            try
            {
                // Creamos colección de consultas SQL 1-misma consulta-1
                string[] asConsultasSQL ={"ALTER TABLE CARPAGO MODIFY CPCTAPRO CHAR(20)",
                                             "ALTER TABLE CARPAGO ADD CPIBPA CHAR(2)",
                                             "ALTER TABLE CARPAGO ADD CPIBDC CHAR(2)",
                                             "ALTER TABLE CARPAGO ADD CPBIC CHAR(11)",
                                             "UPDATE CARPAGO SET CPIBPA = ' '",
                                             "UPDATE CARPAGO SET CPIBDC = ' '",
                                             "UPDATE CARPAGO SET CPBIC = ' '"
                                         };

                // Ejecutamos consulta
                foreach (string sConsultaSQL in asConsultasSQL)
                {
                    objBBDD.ExecuteNonQuery(sConsultaSQL);
                }
            }
            catch (Exception objEx)
            {
                BrariTor.Log.LogException(objEx, new string[] { "Error al modificar la Tabla CARPAGO" });
                throw objEx;
            }
        }
	}
}
