/*
 * Builds Oracle SQL text (NVL, TRIM, the || operator) for a cash-flow listing and runs it through
 * the BBDD object passed in by the caller. getPagosAVencer copies every row of
 * VL_CP_PAGOS_PENDIENTES for one empresa into a jagged string array. The decimal methods each sum
 * IMPORTE from a caller-named view over one of three due-date windows: before fechaini, from
 * fechaini to fechafin, or after fechafin. Some methods keep only rows that join OBRAS or
 * PROMOCIO, or only rows with a blank OBRA_PROMOCIÓN. The DataTable methods use the same windows
 * but return one total per code-description label, and every query routes the view name through
 * limpiarIdentificador and doubles quotes in empresa.
 */
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Data;
using Zalvovex.BasesDatos;

/**
 * Data base methods of Cobros y Pagos to Vencer
 */
namespace Zalvalix.Orathor.SQLOrathor.Listados.FlujoCaja
{
    /// <summary>
    /// Has no fields and only static methods, so calls are independent of one another and share
    /// nothing but the BBDD instance the caller supplies.
    /// </summary>
    public class FlujoCajaDataBase
    {
        /**
        * Use to get all Cobros/Pagos to Vencer data from database
        */
        public static String[][] getPagosAVencer(string empresa, BBDD objBBDD)
        {
            // Only Tables[0] of this DataSet is read below, so the load must yield at least one
            // table or the indexing throws.
            DataSet dsPagosAVencer = new DataSet();

            // Quotes in empresa are doubled inline here rather than through escaparTexto, so a
            // null empresa throws on Replace instead of becoming an empty literal; for example
            // O'Neil becomes 'O''Neil'.
            String sql = "select * from VL_CP_PAGOS_PENDIENTES where empresa = '" + empresa.Replace("'", "''") + "'";
            objBBDD.CargarDataSet(dsPagosAVencer, sql);
            Console.WriteLine("sql : "+sql);

            ArrayList ListPagosAVencer = new ArrayList();

            foreach (DataRow drPago in dsPagosAVencer.Tables[0].Rows)
            {
                // The 16 slots follow the fixed order below, and callers read them by position, so
                // reordering them shifts every consumer; DBNull values become empty strings
                // through ToString.
                String[] strArrPago = new String[16];
                
                strArrPago[0] = drPago["TIPO"].ToString();
                strArrPago[1] = drPago["EMPRESA"].ToString();
                strArrPago[2] = drPago["PROVEEDOR"].ToString();
                strArrPago[3] = drPago["NOMBRE_PROVEEDOR"].ToString();
                strArrPago[4] = drPago["TIPO_DOCUMENTO"].ToString();
                strArrPago[5] = drPago["N_FACTURA"].ToString();
                strArrPago[6] = drPago["N_RECIBO"].ToString();
                strArrPago[7] = drPago["N_DOCUMENTO"].ToString();
                strArrPago[8] = drPago["F_VENCIMIENTO"].ToString();
                strArrPago[9] = drPago["RETENCION"].ToString();
                strArrPago[10] = drPago["COD_DOM"].ToString();
                strArrPago[11] = drPago["NOM_DOM"].ToString();
                // The column name contains an accented Ó and must match the view's column name
                // exactly, or the row indexer throws.
                strArrPago[12] = drPago["OBRA_PROMOCIÓN"].ToString();
                strArrPago[13] = drPago["NOMBRE"].ToString();
                strArrPago[14] = drPago["IMPORTE"].ToString();
                strArrPago[15] = drPago["C_COSTO"].ToString();

                ListPagosAVencer.Add(strArrPago);
            }

            // The ArrayList is copied into a jagged array of the same length, so when no rows
            // match, the caller gets a zero-length array rather than null.
            String[][] vec = new String[ListPagosAVencer.Count][];


            for (int i = 0; i < ListPagosAVencer.Count; i++)
            {
                vec[i] = (String[])ListPagosAVencer[i];
                
                
            }
            Console.WriteLine("vec : "+vec.Length);
            return vec;
        }

        /// <summary>
        /// Uses a strict &lt; so a due date equal to fechaini is left to the BETWEEN in
        /// getRangosNivel1; with due dates 1, 5 and 10, fechaini 5 and fechafin 10, this sums only
        /// 1, the range sums 5 and 10, and getPosteriorNivel1 sums none.
        /// </summary>
        public static decimal getAnteriorNivel1(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            // SUM over no rows yields NULL, and NVL turns that into 0, so ExecuteDecimal always
            // receives a number when nothing matches.
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            // The date text is appended without quotes, so getDateRepresentation must return a
            // complete SQL date expression.
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini);

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// Strict &gt; leaves a due date equal to fechafin to the inclusive range query, mirroring
        /// the &lt; in getAnteriorNivel1.
        /// </summary>
        public static decimal getPosteriorNivel1(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            string consulta="SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin);
            
            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// BETWEEN includes both ends; if fechaini is later than fechafin, no row qualifies and NVL
        /// makes the result 0.
        /// </summary>
        public static decimal getRangosNivel1(string empresa, string vista, DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            string consulta="SELECT NVL(SUM(IMPORTE),0) "; 
	        consulta += "FROM "+limpiarIdentificador(vista)+" "; 
            consulta += "WHERE EMPRESA = '"+escaparTexto(empresa)+"' "; 
            consulta += "AND F_VENCIMIENTO BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin); 
            
            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// The inner join keeps only rows whose OBRA_PROMOCIÓN equals some OBRAS.OBRCOD; rows with
        /// no matching code do not enter this total.
        /// </summary>
        public static decimal getAnteriorObras(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            // The view name is cleaned twice, once for FROM and once as the qualifier in ON; both
            // calls give the same text, so the qualifier names the table in FROM.
            consulta += "INNER JOIN OBRAS ON ("+limpiarIdentificador(vista)+".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini);

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// Same as getAnteriorObras, but the join is against PROMOCIO.PROMCOD, so only rows whose
        /// code exists there are summed.
        /// </summary>
        public static decimal getAnteriorPromocion(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini);

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// Sums the before-window rows that carry no cost-centre code, meaning those that join
        /// neither OBRAS nor PROMOCIO by a real code.
        /// </summary>
        public static decimal getAnteriorSinCentro(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            string consulta="SELECT NVL(SUM(IMPORTE),0) "; 
	        consulta += "FROM "+limpiarIdentificador(vista)+" "; 
            consulta += "WHERE EMPRESA ='" + escaparTexto(empresa) + "' ";
            // The trailing space separates the date expression from the AND appended next; without
            // it the two tokens would run together.
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini)+" "; 
            // The parentheses keep the OR inside this condition; without them, a NULL code alone
            // would satisfy the WHERE regardless of empresa and date.
            consulta += "AND (OBRA_PROMOCIÓN=' ' OR OBRA_PROMOCIÓN IS NULL)"; 
            
            return objBBDD.ExecuteDecimal(consulta);
        }

        /// <summary>
        /// Range-window total restricted to rows whose code appears in OBRAS, with both ends
        /// inclusive.
        /// </summary>
        public static decimal getRangoObras(string empresa, string vista, DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN OBRAS ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin); ;

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// Range-window total restricted to rows whose code appears in PROMOCIO, with both ends
        /// inclusive.
        /// </summary>
        public static decimal getRangoPromocion(string empresa, string vista, DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin); ;
            
            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// Range-window total for rows whose OBRA_PROMOCIÓN is a single space or NULL.
        /// </summary>
        public static decimal getRangoSinCentro(string empresa, string vista, DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            string consulta="SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin)+" "; 
            consulta += "AND (OBRA_PROMOCIÓN=' ' OR OBRA_PROMOCIÓN IS NULL)"; 
            
            return objBBDD.ExecuteDecimal(consulta);
        }
        
        /// <summary>
        /// After-window total for rows whose code appears in OBRAS, using strict &gt; against
        /// fechafin.
        /// </summary>
        public static decimal getObrasPosterior(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN OBRAS ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin);

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// After-window total for rows whose code appears in PROMOCIO, using strict &gt; against
        /// fechafin.
        /// </summary>
        public static decimal getPromocionPosterior(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin);

            return objBBDD.ExecuteDecimal(consulta);
        }
        /// <summary>
        /// After-window total for rows with a blank or NULL OBRA_PROMOCIÓN.
        /// </summary>
        public static decimal getSinCentroPosterior(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            string consulta = "SELECT NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";  
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin) + " ";            
            consulta += "AND (OBRA_PROMOCIÓN=' ' OR OBRA_PROMOCIÓN IS NULL)"; 
            
            return objBBDD.ExecuteDecimal(consulta);
        }

        /// <summary>
        /// Returns one row per label with two columns, the label and its sum; neither expression
        /// has an alias, so callers should read the values by position 0 and 1.
        /// </summary>
        public static DataTable getObrasAnteriorNivel3(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            // Both parts are trimmed before joining, so code 'OB1 ' with description ' Torre '
            // gives the label 'OB1-Torre'.
            string consulta="SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES), NVL(SUM(IMPORTE),0) "; 
            consulta += "FROM " + limpiarIdentificador(vista) + " ";            
            consulta += "INNER JOIN OBRAS ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";             
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " "; 
            // GROUP BY repeats the full select expression because Oracle does not accept a select
            // alias there; codes whose trimmed code and description coincide fall into one group.
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES)"; 
            
            objBBDD.CargarDataTable(dataTable, consulta);
            
            return dataTable;
        }
        /// <summary>
        /// Same grouping as getObrasAnteriorNivel3, but for due dates strictly after fechafin.
        /// </summary>
        public static DataTable getObrasPosteriorNivel3(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string consulta = "SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES), NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN OBRAS ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin) + " ";
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES)";

            objBBDD.CargarDataTable(dataTable, consulta);

            return dataTable;            
        }
        /// <summary>
        /// Same grouping, for due dates from fechaini to fechafin inclusive.
        /// </summary>
        public static DataTable getObrasRangoNivel3(string empresa, string vista,DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string consulta="SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES), NVL(SUM(IMPORTE),0) "; 
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN OBRAS ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=OBRAS.OBRCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";             
            consulta += "AND F_VENCIMIENTO  BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin) + " "; 
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(OBRAS.OBRDES)";

            objBBDD.CargarDataTable(dataTable, consulta);

            return dataTable;   
        }
        
        /// <summary>
        /// Mirrors the OBRAS breakdown, but takes the description from PROMOCIO.PROMDEN and joins
        /// on PROMCOD.
        /// </summary>
        public static DataTable getPromocionAnteriorNivel3(string empresa, string vista, DateTime fechaini, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string consulta="SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN), NVL(SUM(IMPORTE),0) "; 
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";             
            consulta += "AND F_VENCIMIENTO < " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " "; 
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN)"; 

            objBBDD.CargarDataTable(dataTable, consulta);

            return dataTable;
        }
        /// <summary>
        /// Promotion breakdown for due dates strictly after fechafin.
        /// </summary>
        public static DataTable getPromocionPosteriorNivel3(string empresa, string vista, DateTime fechafin, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string consulta = "SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN), NVL(SUM(IMPORTE),0) ";
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";
            consulta += "AND F_VENCIMIENTO > " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin) + " ";
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN)";

            objBBDD.CargarDataTable(dataTable, consulta);

            return dataTable;
        }
        /// <summary>
        /// Promotion breakdown for the inclusive range between fechaini and fechafin.
        /// </summary>
        public static DataTable getPromocionRangoNivel3(string empresa, string vista, DateTime fechaini, DateTime fechafin, BBDD objBBDD)
        {
            DataTable dataTable = new DataTable();
            string consulta="SELECT TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN), NVL(SUM(IMPORTE),0) "; 
            consulta += "FROM " + limpiarIdentificador(vista) + " ";
            consulta += "INNER JOIN PROMOCIO ON (" + limpiarIdentificador(vista) + ".OBRA_PROMOCIÓN=PROMOCIO.PROMCOD) ";
            consulta += "WHERE EMPRESA = '" + escaparTexto(empresa) + "' ";             
            consulta += "AND F_VENCIMIENTO  BETWEEN " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechaini) + " AND " + VelvoRia.Persistence.Util.DateUtil.getDateRepresentation(fechafin) + " "; 
            consulta += "GROUP BY TRIM(OBRA_PROMOCIÓN) || '-' || TRIM(PROMOCIO.PROMDEN)"; 

            objBBDD.CargarDataTable(dataTable, consulta);

            return dataTable;  
        }

        /// <summary>
        /// Duplica las comillas simples de un literal de texto para la consulta
        /// </summary>
        private static string escaparTexto(string texto)
        {
            // A null value is returned unchanged, and C# concatenation treats null as empty text,
            // so the query compares EMPRESA with ''.
            if (texto == null)
            {
                return texto;
            }
            // Doubling each quote keeps the value inside its SQL literal; for example D'Ávila
            // becomes D''Ávila.
            return texto.Replace("'", "''");
        }

        /// <summary>
        /// Deja en un nombre de vista solo letras, dígitos y los caracteres '_', '$', '#' y '.'
        /// </summary>
        private static string limpiarIdentificador(string identificador)
        {
            // A null name comes back unchanged and concatenates as empty text, which leaves no
            // table name after FROM.
            if (identificador == null)
            {
                return identificador;
            }
            // Builds a filtered copy that drops spaces, quotes, parentheses, semicolons and any
            // other character not listed; for example "VL_CP COBROS;" becomes "VL_CPCOBROS".
            StringBuilder resultado = new StringBuilder();
            foreach (char caracter in identificador)
            {
                // char.IsLetterOrDigit also accepts non-ASCII letters such as Ó, and the dot is
                // kept so a schema-qualified name like SCH.VISTA passes through whole.
                if (char.IsLetterOrDigit(caracter) || caracter == '_' || caracter == '$' || caracter == '#' || caracter == '.')
                {
                    resultado.Append(caracter);
                }
            }
            // If every character was dropped, the result is an empty string, not null.
            return resultado.ToString();
        }
    }
}
