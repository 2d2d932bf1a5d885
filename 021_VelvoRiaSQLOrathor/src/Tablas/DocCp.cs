/*
 * Reads DOCCP documents. ultimoContador gives the highest DCPCont stored for the current user's
 * company. Documentos returns a filtered list joined with EMPRESAS, REPRO and DOMICILI, building
 * its WHERE clause one condition at a time and adding AND only once a condition already exists.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Objeto que representa a los datos de la clase de Orathor
	/// </summary>
	public class DocCp
	{
		/// <summary>
		/// Doubles each single quote so a value can sit inside a '...' SQL literal. Null is
		/// returned as null, which string concatenation then treats as empty.
		/// </summary>
		private static string EscaparComillas(string sValor)
		{
			if (sValor == null)
				return null;
			return sValor.Replace("'", "''");
		}

		/// <summary>
		/// Filters on DatosUserGeneral.Empresa, so the result depends on the company set for the
		/// current user.
		/// </summary>
		public static long ultimoContador(BBDD objBBDD)
		{
			string sSQL;

			sSQL = "SELECT MAX(DCPCont) FROM " + "DocCp" +
									" WHERE DCPEmp = '" + EscaparComillas(DatosUserGeneral.Empresa) + "'";
			return objBBDD.ExecuteInt64(sSQL);
		}

        /// <summary>
        /// An empty string for sEmpresa, sDomicili, sProv or sTipo skips that filter. None of the
        /// string arguments may be null, since Equals is called on each. The inner joins drop any
        /// document whose company, supplier or DCPDOM code has no matching row.
        /// </summary>
        public static DataTable Documentos(string sEmpresa, string sDomicili, string sProv, DateTime FechaDD, DateTime FechaHH, string sTipo, string sEstado, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string sSQL;

            // When the trimmed PRREMPR is null, the supplier name is built as PRRAPE1 PRRAPE2,
            // PRRNOM. DCPTIP letters become readable type names, and a letter outside the list
            // gives null.
            sSQL = "SELECT DOCCP.DCPEMP as Empresa, EMPRESAS.EMIBDEN as Nombre_Empresa, DOCCP.DCPCONT as Contador, DOCCP.DCPNRO as Numero, DOCCP.DCPPRO as Proveedor, DECODE(TRIM(REPRO.PRREMPR),null, TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || ', ' || TRIM(REPRO.PRRNOM), TRIM(REPRO.PRREMPR)) as Nombre_Proveedor, DECODE(DOCCP.DCPTIP, 'P','Pagaré', 'G','Confirming', 'D','Cuaderno 68', 'R','Recibo', 'T','Transferencia', 'C','Cheques') as Tipo, RTRIM(DOCCP.DCPDOM) as Domiciliacion, DOMICILI.DOMDEN as Nombre_Domiciliacion, DOCCP.DCPFECVTO as Vencimiento, DOCCP.DCPFECEMI as Emision, DOCCP.DCPFECPAG as Pago, DOCCP.DCPIMP as Importe, DOCCP.DCPOBRCOD as Obra " +
						"FROM DOCCP INNER JOIN EMPRESAS ON (DOCCP.DCPEMP = EMPRESAS.EMIBCOD) INNER JOIN REPRO ON (DOCCP.DCPPRO = REPRO.PRRCOD) INNER JOIN DOMICILI ON (DOCCP.DCPDOM = DOMICILI.DOMCOD) ";
            string sWhere = string.Empty;

            if (!sEmpresa.Equals(string.Empty))
                sWhere = objBBDD.SQL.TratarCadena("DOCCP.DCPEMP", sEmpresa);

            if (!sDomicili.Equals(string.Empty))
            {
                if (!sWhere.Equals(string.Empty))
                    sWhere += " AND ";
                sWhere += objBBDD.SQL.TratarCadena("DOCCP.DCPDOM", sDomicili);
            }

            if (!sProv.Equals(string.Empty))
            {
                if (!sWhere.Equals(string.Empty))
                    sWhere += " AND ";
                sWhere += objBBDD.SQL.TratarCadena("DOCCP.DCPPRO", sProv);
            }

            // The DCPFECVTO range applies only when both bounds differ from 1/1/0001, which is
            // DateTime.MinValue. With only one bound set, no date filter is added.
            if (!FechaDD.Equals(new DateTime(1, 1, 1)) && !FechaHH.Equals(new DateTime(1, 1, 1)))
            {
                if (!sWhere.Equals(string.Empty))
                    sWhere += " AND ";
                sWhere += " DOCCP.DCPFECVTO BETWEEN " + objBBDD.SQL.TratarFecha2(FechaDD) + " AND " + objBBDD.SQL.TratarFecha2(FechaHH);
            }

            if (sEstado.Equals("Pagados") || sEstado.Equals("Pendientes"))
            {
                if (!sWhere.Equals(string.Empty))
                    sWhere += " AND ";
                // A payment date of 01/01/0001 means "not paid". An estado other than these two
                // values adds no condition.
                if (sEstado.Equals("Pagados"))
                    sWhere += " DOCCP.DCPFECPAG != TO_DATE('01/01/0001', 'DD/MM/YYYY')";
                if (sEstado.Equals("Pendientes"))
                    sWhere += " DOCCP.DCPFECPAG = TO_DATE('01/01/0001', 'DD/MM/YYYY')";
            }

            if (!sTipo.Equals(string.Empty))
            {
                if (!sWhere.Equals(string.Empty))
                    sWhere += " AND ";
                sWhere += objBBDD.SQL.TratarCadena("DOCCP.DCPTIP", sTipo);
            }

            // With no filter set, the query returns every row the joins produce.
            if (!sWhere.Equals(string.Empty))
                sSQL += "WHERE " + sWhere;

            objBBDD.CargarDataTable(objDataTable, sSQL);

            return objDataTable;
        }

	}
}
