/*
 * Creates and extends the SUBCOFAC invoice-header table, and reads and writes its rows through a
 * BBDD object whose SQL helpers turn each value, or each column and value pair, into SQL text that
 * is joined by string concatenation. The schema methods must run in order: Construir creates the
 * table with key (PRRCOD, FSGNro, FSGFec, FSGTip), and then Construir1 and Construir2 add the
 * columns that InsertCabecera and UpdateCabecera write. The writers always use invoice type "F".
 * Several readers also filter on that type, while others, such as TipoIva, RetencionSobre and the
 * contract date checks, match any type. Line-level figures come from joins with SUBCOFAL, PARDESCO
 * and MEDPRODU, and DeleteFactura removes SUBCOFAL lines together with their header.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.Utils;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds only static methods, and each one takes the BBDD object to run on, so the caller
	/// decides which connection or transaction each statement uses.
	/// </summary>
	public class SubCoFac
	{
		/// <summary>
		/// Creates SUBCOFAC with its four-column key. Construir1 and Construir2 alter this table,
		/// so they can only run after it exists. Any failure is logged with the table name and
		/// rethrown, so the caller still sees it.
		/// </summary>
		public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
		{
				try
				{
						//Cuando ya existe devuelve un error
						//Primary Key (PRRCOD, FSGNRO, FSGFEC, FSGTIP)
						string[] sSqls={"CREATE TABLE SUBCOFAC (PRRCOD Number(5,0), FSGNro Char(15), FSGFec Date, FSGTip Char(1), OBRCOD Char(5), SUBCOCOD Number(10,0), FSGNIF Char(15), FSGNom Char(50), FSGDir Char(30), FSGCP Number(10,0), FSGTipIVA Char(2), FSGImpI Number(17,2), FSFpCod Char(5), FSGAnt Number (17,2), FSGFecC Date, FSGPorR Number(6,2), FSGRetS Char(1), FSGFPRet Char(5), FSGDescua Number(17,2), FSGTotIVA Number(17,2), FSGTPRecod Char(10), FSGMedFecha Date, Constraint PK_SUBCOFAC Primary Key (PRRCOD,FSGNro,FSGFec,FSGTip))"};
						foreach (string sSql in sSqls)
						{
								objTransaccion.ExecuteNonQuery(sSql);
						}
				}
				catch(Exception err)
				{
						Log.LogException(err,"Error al crear la tabla SUBCOFAC");
						throw(err);
				}

		}
		
    /// <summary>
    /// Adds FSGIVAAnt. InsertCabecera and UpdateCabecera fill this column from dAnticipoIva, and
    /// the Descompuestos queries read it as ANTICIPOIVA, so those calls need this step to have run.
    /// </summary>
    public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
    {
        try
        {
            string[] sSQLs = { "ALTER TABLE SUBCOFAC ADD FSGIVAAnt Number(17,2)" };
            foreach (string sSql in sSQLs)
            {
                objBBDD.ExecuteNonQuery(sSql);
            }
        }
        catch (Exception err)
        {
            // The log text repeats the creation message even though this statement alters the
            // table.
            Log.LogException(err, "Error al crear la tabla SUBCOFAC");
            throw (err);
        }

    }
		
    /// <summary>
    /// Adds the three IRPF columns that InsertCabecera and UpdateCabecera fill from sCodRetencion,
    /// iCodProvincia and dPorcentajeRet, so both writers need this step to have run.
    /// </summary>
    public static void Construir2(Zalvovex.BasesDatos.BBDD objBBDD)
    {
        try
        {
						string sSQLa="ALTER TABLE SUBCOFAC ADD FSGCodIRPF  CHAR(2)";
						string sSQLb="ALTER TABLE SUBCOFAC ADD FSGPrIRPF  NUMERIC(10)";
						string sSQLc="ALTER TABLE SUBCOFAC ADD FSGPorIRPF   NUMERIC(5,2)";
						
            string[] sSQLs ={ sSQLa , sSQLb , sSQLc } ;
            
            // The ALTERs run in array order. If one throws, the rest are skipped and the exception
            // goes to the catch, so a rerun meets whichever columns the earlier statements already
            // added.
            foreach (string sSql in sSQLs)
            {
                objBBDD.ExecuteNonQuery(sSql);
            }
        }
        catch (Exception err)
        {
            Log.LogException(err, "Error al modificar la tabla SUBCOFAC: " + err.Message);
            throw (err);
        }

    }


		/// <summary>
		/// Inserts one header of type "F" and returns the value ExecuteNonQuery reports. The key is
		/// iCodigoProveedor, sNumFactura, objFechaFactura and "F", so inserting the same supplier,
		/// number and date twice breaks PK_SUBCOFAC; the query is then logged and the exception
		/// rethrown. FSGFecC is not written, so a new header has no value there, and that is the
		/// column FacturaContabilizada and Contabilizado test.
		/// </summary>
		public static long InsertCabecera(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, string sCodigoObra, long iNumContrato, string sNif, string sNombreProveedor, string sDireccion,
			long iCodigoPostal, string sTipoIva, decimal dImporte, string sFPago, decimal dAnticipo,
			DateTime objFechaContrato, decimal dPorRetencion, string sSobre, string sFPagoRetencion, decimal dDescuadre, decimal dTotalImpuesto,
			string sPresupuesto, DateTime objFechaMed, decimal dAnticipoIva, string sCodRetencion, long iCodProvincia, decimal dPorcentajeRet, Zalvovex.BasesDatos.BBDD objTransaccion)
				{
						// Set before the try so the catch can log it. If building the text throws,
						// the log shows an empty query.
						string sSql="";
						long iCantidad;
						try
						{
								// Values match the column list by position, 25 on each side, so a
								// new column needs its value at the same place. Strings, dates and
								// whole numbers go through the SQL helpers, while decimals are
								// written with NumberUtil.toString.
								sSql = "INSERT INTO SUBCOFAC (PRRCOD,FSGNRO,FSGFEC,FSGTIP,OBRCOD,SUBCOCOD,FSGNIF,FSGNOM,FSGDIR,FSGCP,FSGTIPIVA,FSGIMPI,FSFPCOD,FSGANT,FSGPORR,FSGRETS,FSGFPRET,FSGDESCUA,FSGTOTIVA,FSGTPRECOD,FSGMEDFECHA, FSGIVAANT, FSGCodIRPF, FSGPrIRPF, FSGPorIRPF) VALUES(" +
										objTransaccion.SQL.TratarNumero(iCodigoProveedor) + "," + objTransaccion.SQL.TratarCadena(sNumFactura) + "," + objTransaccion.SQL.TratarFecha(objFechaFactura) + "," +
										objTransaccion.SQL.TratarCadena("F") + "," + objTransaccion.SQL.TratarCadena(sCodigoObra) + "," + objTransaccion.SQL.TratarNumero(iNumContrato) + "," +
										objTransaccion.SQL.TratarCadena(sNif) + "," + objTransaccion.SQL.TratarCadena(sNombreProveedor) + "," + objTransaccion.SQL.TratarCadena(sDireccion) + "," +
										objTransaccion.SQL.TratarNumero(iCodigoPostal) + "," + objTransaccion.SQL.TratarCadena(sTipoIva) + "," + NumberUtil.toString(dImporte) + "," +
										objTransaccion.SQL.TratarCadena(sFPago) + "," + NumberUtil.toString(dAnticipo) + "," + NumberUtil.toString(dPorRetencion) + "," + objTransaccion.SQL.TratarCadena(sSobre) + "," +
										objTransaccion.SQL.TratarCadena(sFPagoRetencion) + "," + NumberUtil.toString(dDescuadre) + "," + NumberUtil.toString(dTotalImpuesto) + "," +
										objTransaccion.SQL.TratarCadena(sPresupuesto) + "," + objTransaccion.SQL.TratarFecha(objFechaMed) + "," + NumberUtil.toString(dAnticipoIva) + "," +
										objTransaccion.SQL.TratarCadena(sCodRetencion) + "," + objTransaccion.SQL.TratarNumero(iCodProvincia) + "," + NumberUtil.toString(dPorcentajeRet) + ")";

								// The result is only read after the try succeeds, because the
								// catch always rethrows.
								iCantidad= objTransaccion.ExecuteNonQuery(sSql);
						}
						catch(Exception err)
						{
								Log.LogException(err, "Parámetros extra: Query = " + sSql);
								throw(err);
						}

						return iCantidad;
				}

    /// <summary>
    /// Rewrites every non-key column that InsertCabecera writes, for the header with the full key.
    /// The four key columns and FSGFecC are left untouched, so this method cannot change an
    /// invoice's supplier, number or date. Because the filter covers the whole primary key,
    /// ExecuteNonQuery can affect at most one row.
    /// </summary>
    public static long UpdateCabecera(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, string sCodigoObra, long iNumContrato, string sNif, string sNombreProveedor, string sDireccion,
    long iCodigoPostal, string sTipoIva, decimal dImporte, string sFPago, decimal dAnticipo,
      DateTime objFechaContrato, decimal dPorRetencion, string sSobre, string sFPagoRetencion, decimal dDescuadre, decimal dTotalImpuesto,
      string sPresupuesto, DateTime objFechaMed, decimal dAnticipoIva, string sCodRetencion, long iCodProvincia, decimal dPorcentajeRet, Zalvovex.BasesDatos.BBDD objTransaccion)
    {
        string sSql = "";
        long iCantidad;

        try
        {
            // The WHERE parts are joined with a bare "AND" that has no spaces, so the two-argument
            // Tratar helpers must return their condition padded with whitespace. The same pattern
            // recurs in the queries below, including "WHERE" written directly before a helper.
            sSql = "UPDATE SUBCOFAC SET " +
            "OBRCOD = " + objTransaccion.SQL.TratarCadena(sCodigoObra) + ", " +
            "SUBCOCOD = " + objTransaccion.SQL.TratarNumero(iNumContrato) + ", " +
            "FSGNIF = " + objTransaccion.SQL.TratarCadena(sNif) + ", " +
            "FSGNOM = " + objTransaccion.SQL.TratarCadena(sNombreProveedor) + ", " +
            "FSGDIR = " + objTransaccion.SQL.TratarCadena(sDireccion) + ", " +
            "FSGCP = " + objTransaccion.SQL.TratarNumero(iCodigoPostal) + ", " +
            "FSGTIPIVA = " + objTransaccion.SQL.TratarCadena(sTipoIva) + ", " +
            "FSGIMPI = " + NumberUtil.toString(dImporte) + ", " +
            "FSFPCOD = " + objTransaccion.SQL.TratarCadena(sFPago) + ", " +
            "FSGANT = " + NumberUtil.toString(dAnticipo) + ", " +
						"FSGPORR = " + NumberUtil.toString(dPorRetencion) + ", " +
						"FSGRETS = " + objTransaccion.SQL.TratarCadena(sSobre) + ", " +
            "FSGFPRET = " + objTransaccion.SQL.TratarCadena(sFPagoRetencion) + ", " +
              "FSGDESCUA = " + NumberUtil.toString(dDescuadre) + ", " +
              "FSGTOTIVA = " + NumberUtil.toString(dTotalImpuesto) + ", " +
              "FSGTPRECOD = " + objTransaccion.SQL.TratarCadena(sPresupuesto) + ", " +
              "FSGMEDFECHA = " + objTransaccion.SQL.TratarFecha(objFechaMed) + ", " +
              "FSGIVAANT = " + NumberUtil.toString(dAnticipoIva) + ", " +
 						"FSGCodIRPF = " + objTransaccion.SQL.TratarCadena(sCodRetencion) + ", " +
						"FSGPrIRPF = " + objTransaccion.SQL.TratarNumero(iCodProvincia) + ", " +
						"FSGPorIRPF = " + NumberUtil.toString(dPorcentajeRet) +
            " WHERE " +
            objTransaccion.SQL.TratarCadena("FSGNRO", sNumFactura) + "AND" +
            objTransaccion.SQL.TratarNumero("PRRCOD", iCodigoProveedor) + "AND" +
            objTransaccion.SQL.TratarFecha("FSGFEC", objFechaFactura) + "AND" +
            objTransaccion.SQL.TratarCadena("FSGTIP", "F");

            iCantidad = objTransaccion.ExecuteNonQuery(sSql);
        }
        catch (Exception err)
        {
            Log.LogException(err, "Parámetros extra: Query = " + sSql);
            throw (err);
        }
				
				return iCantidad;
    }

    /// <summary>
    /// Counts type "F" headers with this number across all suppliers and dates. It returns true
    /// when any supplier has used the number, not only a given one.
    /// </summary>
    public static bool Existe(string sNumFactura, Zalvovex.BasesDatos.BBDD objTransaccion)
    {
        string sSql = "SELECT COUNT(*) FROM SubCoFac WHERE " +
        objTransaccion.SQL.TratarCadena("FSGNRO", sNumFactura) + "AND" +
        objTransaccion.SQL.TratarCadena("FSGTIP", "F");

        if (objTransaccion.ExecuteInt64(sSql) > 0)
        {
            return true;
        }
        return false;
    }

		/// <summary>
		/// Reads FSGFPRET, which InsertCabecera fills from sFPagoRetencion, for the header with the
		/// full key. What comes back when no row matches depends on ExecuteString.
		/// </summary>
		public static string FormaDePagoRetencionCod(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT FSGFPRET FROM SubCoFac WHERE " +
										objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
							objBBDD.SQL.TratarCadena("FSGTIP","F") + "AND" +
							objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
							objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			
			return objBBDD.ExecuteString(sSql);
		}

		/// <summary>
		/// Unlike FormaDePagoRetencionCod, this filter has no FSGTIP condition. It therefore
		/// matches a header with this supplier, number and date of any type, and the key allows one
		/// such row per type.
		/// </summary>
		public static string TipoIva(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT FSGTIPIVA FROM SubCoFac WHERE " +
										objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
							objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
							objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			
			return objBBDD.ExecuteString(sSql);
		}

		/// <summary>
		/// Uses the same three-column filter as TipoIva and reads FSGRETS, which InsertCabecera
		/// fills from sSobre.
		/// </summary>
		public static string RetencionSobre(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT FSGRETS FROM SubCoFac WHERE " +
										objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
							objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
							objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			
			return objBBDD.ExecuteString(sSql);
		}

		/// <summary>
		/// Despite its name, this method returns the SUBCOCOD value stored on the header with the
		/// full key (written from iNumContrato), as ExecuteInt64 reads it, rather than a yes or no.
		/// </summary>
		public static Int64 ExisteFactura(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT SUBCOCOD FROM SubCoFac WHERE " +
										objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
										objBBDD.SQL.TratarCadena("FSGTIP", "F") + "AND" +
							objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
							objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			
			return objBBDD.ExecuteInt64(sSql);
		}

		/// <summary>
		/// Returns true only when the header with the full key exists and has a non-null FSGFECC,
		/// the condition that NoNuloFecha adds. A missing header and a header without FSGFECC both
		/// give false.
		/// </summary>
		public static bool FacturaContabilizada(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT Count(*) FROM SubCoFac WHERE " +
				objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
				objBBDD.SQL.TratarCadena("FSGTIP", "F") + "AND" +
				objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
				objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor) + "AND" +
				objBBDD.SQL.NoNuloFecha("FSGFECC");

			if(objBBDD.ExecuteInt64(sSql)>0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Asks the same question as FacturaContabilizada but looks up by number and type only. If
		/// several suppliers share the number, the answer rests on the single FSGFECC value that
		/// ExecuteDateTime returns.
		/// </summary>
		public static Boolean Contabilizado(String sNumFactura,Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			DateTime FechaContabiliz;
			Boolean   retorno = false;

			String sSql = "SELECT FSGFECC FROM SubCoFac WHERE " +
				objTransaccion.SQL.TratarCadena("FSGNRO", sNumFactura) + "AND" +
				objTransaccion.SQL.TratarCadena("FSGTIP", "F");
			
			FechaContabiliz=objTransaccion.ExecuteDateTime(sSql);

			// This check depends on ExecuteDateTime turning a NULL into a value that IsNulo
			// reports as null; any other date makes the result true.
			if (!objTransaccion.IsNulo(FechaContabiliz,System.Type.GetType("System.DateTime")))
				retorno = true;
			
			return retorno;
		}

		/// <summary>
		/// Returns the FSGFECC of this supplier's latest invoice by FSGFEC, among invoices of any
		/// type that have FSGFECC set, or NuloFecha() when there are none. Rows are sorted by
		/// FSGFEC rather than FSGFECC. For example, an invoice dated day 10 with FSGFECC day 30
		/// loses to one dated day 20 with FSGFECC day 25, so the result is day 25.
		/// </summary>
		public static DateTime FechaContabilizo(long iCodigoProveedor,Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			DataTable objTabla = new DataTable();
			string sSql = "SELECT FSGFECC FROM SubCoFac WHERE" + objSQL.TratarNumero("PRRCOD",iCodigoProveedor) + " AND FSGFECC IS NOT NULL  ORDER BY FSGFEC DESC ";
			// Loads every matching row, although only the first one is read.
			objBBDD.CargarDataTable(objTabla ,sSql);
			if ( objTabla.Rows.Count > 0)
			{
				// The IS NOT NULL filter keeps DBNull out of Convert.ToDateTime, which would throw
				// on it.
				DateTime dtFecha = Convert.ToDateTime(objTabla.Rows[0]["FSGFECC"]);
				// A date that IsNulo treats as null is replaced by NuloFecha(), so callers get the
				// same value here as when no row exists.
				if (objBBDD.IsNulo(dtFecha,System.Type.GetType("System.DateTime")))
				{
					dtFecha = objBBDD.SQL.NuloFecha();
				}
				return dtFecha;
			}
			else
			{ 
				return objBBDD.SQL.NuloFecha();
			}
		}

		/// <summary>
		/// Returns the latest FSGFEC for the supplier over headers of any type, work and contract,
		/// or NuloFecha() when the supplier has none. UltimaFechaFactura runs a narrower version of
		/// this query.
		/// </summary>
		public static DateTime UltimaFechaFacturaProveedor(long iCodigoProveedor,Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string sSql = "SELECT FSGFEC FROM SubCoFac WHERE" + objSQL.TratarNumero("PRRCOD",iCodigoProveedor) + " ORDER BY FSGFEC DESC ";
			DataTable objTabla = new DataTable();
			objBBDD.CargarDataTable(objTabla ,sSql);
			if ( objTabla.Rows.Count > 0)
			{
				DateTime dtFecha = Convert.ToDateTime(objTabla.Rows[0]["FSGFEC"]);
				if (objBBDD.IsNulo(dtFecha,System.Type.GetType("System.DateTime")))
				{
					dtFecha = objBBDD.SQL.NuloFecha();
				}
				return dtFecha;
			}
			else
			{ 
				return objBBDD.SQL.NuloFecha();
			}
		}

		/// <summary>
		/// Sums SUBCOFAL's FSGLBASI and FSGLIVA over every line of this supplier's type "F" headers
		/// for one work and contract, joining lines to headers on the full four-column key. DECODE
		/// turns null line values into 0, and NVL turns the sum of no rows into 0. An aggregate
		/// without GROUP BY always yields one row, so the table has a single row with
		/// MONTO_FACTURADO and IVA_FACTURADO, both 0 when nothing matches.
		/// </summary>
		public static DataTable TotalesFacturado(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
				string sSql = "SELECT " + 
				"NVL(SUM(DECODE(SUBCOFAL.FSGLBASI,NULL,0,SUBCOFAL.FSGLBASI)),0) MONTO_FACTURADO, " +
				"NVL(SUM(DECODE(SUBCOFAL.FSGLIVA,NULL,0,SUBCOFAL.FSGLIVA)),0) IVA_FACTURADO " +
				"FROM SUBCOFAC INNER JOIN SUBCOFAL ON SUBCOFAL.PRRCOD = SUBCOFAC.PRRCOD AND SUBCOFAL.FSGNRO = SUBCOFAC.FSGNRO AND " +
				"SUBCOFAL.FSGFEC = SUBCOFAC.FSGFEC AND SUBCOFAL.FSGTIP = SUBCOFAC.FSGTIP " +
				"WHERE " + objBBDD.SQL.TratarNumero("SUBCOFAC.PRRCOD",iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("SUBCOFAC.FSGTIP","F") + "AND" +
				objBBDD.SQL.TratarCadena("SUBCOFAC.OBRCOD",sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("SUBCOFAC.SUBCOCOD",iCodigoContrato);
			// Carga de SUBCOFAC en el DataSet con el Where.
			objBBDD.CargarDataTable(objTabla ,sSql);
			return objTabla;
		}
		/// <summary>
		/// Lists FSGFEC, FSGANT and FSGIMPI for the contract's headers dated from dtFechaDesde to
		/// dtFechaHasta, both ends included, where FSGANT is above 0. Rows with FSGANT null or 0
		/// are left out. Neither supplier nor type is filtered, so every supplier's headers on the
		/// contract appear.
		/// </summary>
		public static DataTable AnticiposOtorgados(long iCodigoContrato, DateTime dtFechaDesde, DateTime dtFechaHasta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
			string sSql = "SELECT FSGFEC, FSGANT, FSGIMPI FROM SUBCOFAC WHERE " +
				objBBDD.SQL.TratarNumero("SUBCOFAC.SUBCOCOD",iCodigoContrato) +
				" AND FSGFEC >= " + objBBDD.SQL.TratarFecha(dtFechaDesde) +
				" AND FSGFEC <= " + objBBDD.SQL.TratarFecha(dtFechaHasta) +
				" AND FSGANT > 0" ;
			// Carga de SUBCOFAC en el DataSet con el Where.
			objBBDD.CargarDataTable(objTabla ,sSql);
			return objTabla;
		}
		/// <summary>
		/// Uses the same filter and one-row shape as TotalesFacturado, but sums the header columns
		/// FSGImpI and FSGTOTIVA instead of SUBCOFAL lines, returning TOTAL_FACTURA and
		/// IVA_FACTURA.
		/// </summary>
		public static DataTable TotalesFactura(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objTabla = new DataTable();
			string sSql = "SELECT " + 
				"NVL(SUM(DECODE(SUBCOFAC.FSGImpI,NULL,0,SUBCOFAC.FSGImpI)),0) TOTAL_FACTURA, " +
				"NVL(SUM(DECODE(SUBCOFAC.FSGTOTIVA,NULL,0,SUBCOFAC.FSGTOTIVA)),0) IVA_FACTURA " +
				"FROM SUBCOFAC " +
				"WHERE " + objBBDD.SQL.TratarNumero("SUBCOFAC.PRRCOD",iCodigoProveedor) + "AND" +
				objBBDD.SQL.TratarCadena("SUBCOFAC.FSGTIP","F") + "AND" +
				objBBDD.SQL.TratarCadena("SUBCOFAC.OBRCOD",sCodigoObra) + "AND" +
				objBBDD.SQL.TratarNumero("SUBCOFAC.SUBCOCOD",iCodigoContrato);
			// Carga de SUBCOFAC en el DataSet con el Where.
			objBBDD.CargarDataTable(objTabla ,sSql);
			return objTabla;
		}

		/// <summary>
		/// Returns the latest FSGFEC among type "F" headers of this supplier, work and contract, or
		/// NuloFecha() when there are none.
		/// </summary>
		public static DateTime UltimaFechaFactura(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string sSql = "SELECT FSGFEC FROM SubCoFac WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor) + 
				"AND" + objBBDD.SQL.TratarCadena("FSGTIP","F") + "AND" + objBBDD.SQL.TratarCadena("OBRCOD",sCodigoObra)+ "AND" + objBBDD.SQL.TratarNumero("SUBCOCOD",iCodigoContrato) +
				" ORDER BY FSGFEC DESC ";
			DataTable objTabla = new DataTable();
			objBBDD.CargarDataTable(objTabla ,sSql);
			if ( objTabla.Rows.Count > 0)
			{
				DateTime dtFecha = Convert.ToDateTime(objTabla.Rows[0]["FSGFEC"]);
				if (objBBDD.IsNulo(dtFecha,System.Type.GetType("System.DateTime")))
				{
					dtFecha = objBBDD.SQL.NuloFecha();
				}
				return dtFecha;
			}
			else
			{ 
				return objBBDD.SQL.NuloFecha();
			}
		}

        /// <summary>
        /// Builds one table, Descompuestos, with a row for each SUBCOFAL line of the invoice
        /// identified by supplier, number and date. Each line is paired with the same item's line
        /// from the previous invoice, and the quantity to bill is the difference. For example, 120
        /// now against 80 before gives UNIAFACTURAR 40, and with no earlier line the full 120 is
        /// billed. A null current quantity falls back to MEDPRODU.MEDMETER at objFechaMed, so a
        /// measured 50 against 30 before gives 20.
        /// </summary>
        public static DataSet dsDescompuestosSubcontratados(string sNroFac, long iCodProveedor, DateTime objFechaMed, DateTime objFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataSet objDataSet = new DataSet();
			// SUBCOFAC is joined on supplier, number and date without FSGTIP. Its FSGANT and
			// FSGIVAANT values, with nulls turned into 0, repeat on every line as ANTICIPOBI and
			// ANTICIPOIVA. PARDESCO and MEDPRODU are joined only for TPRECOD 1, and the PARDESCO
			// join supplies DESCRIPCION.
			DataTable objTabla = new DataTable("Descompuestos");
			
			// Inside sl, s2 is an earlier line with the same PRRCOD, FSCAPCOD, FSPARDESCOD,
			// FSTIPOSUBC and SUBCOCOD. The WHERE keeps either the s2 at the latest earlier date or
			// the row with no s2, whose missing date DECODE turns into '01/01/0001' so it can be
			// compared through TO_DATE. Because AND binds before OR, the supplier and date tests
			// inside sl apply only to the first branch, and the outer WHERE applies supplier,
			// number and date again.
			string sSql = "select sl.obrcod OBRCOD, sl.prrcod PRRCOD, sl.subcocod SUBCOCOD, sl.fscapcod CAPCOD, sl.fspardescod PARDESCOD, " +
				"pardesco.pardesdes DESCRIPCION, sl.fstiposubc TIPOSUBC, decode(sl.fsgluniact,null,medprodu.medmeter,sl.fsgluniact) UNIACTUAL, decode(sl.fsgluniant, null, 0, sl.fsgluniant) UNIANTERIOR, decode(sl.fsgluniact,null,medprodu.medmeter,sl.fsgluniact) - decode(sl.fsgluniant, null, 0, sl.fsgluniant) UNIAFACTURAR, " +
				"sl.fsglvpre PRECIO, decode(sl.fsgldto,null,0,sl.fsgldto) DESCUENTO, sl.fsglivac IVA, " +
				"sl.fsgliva MONTOIVA, decode(subcofac.fsgant,null,0,subcofac.fsgant) ANTICIPOBI, decode(subcofac.fsgivaant,null,0,subcofac.fsgivaant) ANTICIPOIVA " +
				"from " +
				"(select s1.obrcod, s1.prrcod, s1.subcocod, s1.fscapcod, s1.fspardescod, s1.fstiposubc, s1.fsgnro, s1.fsgfec, s1.fsgluni fsgluniact, s2.fsgluni fsgluniant, s1.fsglvpre, " +
					"s1.fsgldto, s1.fsglivac, s1.fsgliva from subcofal s1 left outer join subcofal s2 on s1.prrcod=s2.prrcod and s1.fscapcod = s2.fscapcod and " +
					"s1.fspardescod=s2.fspardescod and " +
					"s1.fstiposubc = s2.fstiposubc and s1.subcocod = s2.subcocod and s2.fsgfec < s1.fsgfec where " + objBBDD.SQL.TratarNumero("s1.prrcod",iCodProveedor) + 
					" and  s1.fsgfec = TO_DATE(" + objBBDD.SQL.TratarCadena(objFechaFactura) + ",'DD/MM/YYYY HH24:MI:SS') " +
					"and decode(s2.fsgfec,null,'01/01/0001', s2.fsgfec) = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s1.prrcod and " +
					"subcofal.subcocod = s1.subcocod and subcofal.fscapcod = s1.fscapcod and subcofal.fspardescod = s1.fspardescod and subcofal.fsgfec < s1.fsgfec) " +
					"or decode(s2.fsgfec,null,'01/01/0001',s2.fsgfec) = TO_DATE( '01/01/0001' ,'DD/MM/YYYY') ) sl " +
				"inner join subcofac on subcofac.prrcod = sl.prrcod and subcofac.fsgnro = sl.fsgnro and subcofac.fsgfec = sl.fsgfec " +
				"left outer join pardesco on sl.fspardescod = pardesco.PARDESCOD and sl.obrcod = pardesco.obrcod  and PARDESCO.TPRECOD = 1 " +
				"left outer join medprodu on medprodu.obrcod = sl.obrcod and medprodu.medcapcod = sl.FSCAPCOD and medprodu.MEDDESCOD = sl.FSPARDESCOD and " +
				" MEDPRODU.TPRECOD = 1 and MEDPRODU.MEDFECHA = TO_DATE(" + objBBDD.SQL.TratarCadena(objFechaMed) + ",'DD/MM/YYYY HH24:MI:SS') " +
				" where " + objBBDD.SQL.TratarNumero("sl.prrcod",iCodProveedor) + " and sl.fsgnro = " + objBBDD.SQL.TratarCadena(sNroFac) + " and sl.fsgfec = TO_DATE(" + objBBDD.SQL.TratarCadena(objFechaFactura) + ",'DD/MM/YYYY HH24:MI:SS')";

            // Dates reach TO_DATE as text from TratarCadena with the format 'DD/MM/YYYY
            // HH24:MI:SS', so the text TratarCadena builds for a DateTime must follow that format.
            objBBDD.CargarDataTable(objTabla, sSql);
			objDataSet.Tables.Add(objTabla);
			
			return objDataSet;
		}
        /// <summary>
        /// Runs the same query as dsDescompuestosSubcontratados without the MEDPRODU join, so a
        /// null current quantity counts as 0. An item with no current quantity and 30 before
        /// therefore gives UNIAFACTURAR -30.
        /// </summary>
        public static DataSet dsDescompuestosSubcontratadosSinMedicion(string sNroFac, long iCodProveedor, DateTime objFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataSet objDataSet = new DataSet();
            DataTable objTabla = new DataTable("Descompuestos");

            string sSql = "select sl.obrcod OBRCOD, sl.prrcod PRRCOD, sl.subcocod SUBCOCOD, sl.fscapcod CAPCOD, sl.fspardescod PARDESCOD, " +
                "pardesco.pardesdes DESCRIPCION, sl.fstiposubc TIPOSUBC, decode(sl.fsgluniact,null,0,sl.fsgluniact) UNIACTUAL, decode(sl.fsgluniant, null, 0, sl.fsgluniant) UNIANTERIOR, decode(sl.fsgluniact,null,0,sl.fsgluniact) - decode(sl.fsgluniant, null, 0, sl.fsgluniant) UNIAFACTURAR, " +
                "sl.fsglvpre PRECIO, decode(sl.fsgldto,null,0,sl.fsgldto) DESCUENTO, sl.fsglivac IVA, " +
                "sl.fsgliva MONTOIVA, decode(subcofac.fsgant,null,0,subcofac.fsgant) ANTICIPOBI, decode(subcofac.fsgivaant,null,0,subcofac.fsgivaant) ANTICIPOIVA " +
                "from " +
                "(select s1.obrcod, s1.prrcod, s1.subcocod, s1.fscapcod, s1.fspardescod, s1.fstiposubc, s1.fsgnro, s1.fsgfec, s1.fsgluni fsgluniact, s2.fsgluni fsgluniant, s1.fsglvpre, " +
                    "s1.fsgldto, s1.fsglivac, s1.fsgliva from subcofal s1 left outer join subcofal s2 on s1.prrcod=s2.prrcod and s1.fscapcod = s2.fscapcod and " +
                    "s1.fspardescod=s2.fspardescod and " +
                    "s1.fstiposubc = s2.fstiposubc and s1.subcocod = s2.subcocod and s2.fsgfec < s1.fsgfec where " + objBBDD.SQL.TratarNumero("s1.prrcod", iCodProveedor) +
                    " and  s1.fsgfec = TO_DATE(" + objBBDD.SQL.TratarCadena(objFechaFactura) + ",'DD/MM/YYYY HH24:MI:SS') " +
                    "and decode(s2.fsgfec,null,'01/01/0001', s2.fsgfec) = (select max(subcofal.fsgfec) from subcofal where subcofal.prrcod = s1.prrcod and " +
                    "subcofal.subcocod = s1.subcocod and subcofal.fscapcod = s1.fscapcod and subcofal.fspardescod = s1.fspardescod and subcofal.fsgfec < s1.fsgfec) " +
                    "or decode(s2.fsgfec,null,'01/01/0001',s2.fsgfec) = TO_DATE( '01/01/0001' ,'DD/MM/YYYY') ) sl " +
                "inner join subcofac on subcofac.prrcod = sl.prrcod and subcofac.fsgnro = sl.fsgnro and subcofac.fsgfec = sl.fsgfec " +
                "left outer join pardesco on sl.fspardescod = pardesco.PARDESCOD and sl.obrcod = pardesco.obrcod  and PARDESCO.TPRECOD = 1 " +
                "where " + objBBDD.SQL.TratarNumero("sl.prrcod", iCodProveedor) + " and sl.fsgnro = " + objBBDD.SQL.TratarCadena(sNroFac) + " and sl.fsgfec = TO_DATE(" + objBBDD.SQL.TratarCadena(objFechaFactura) + ",'DD/MM/YYYY HH24:MI:SS')";

            objBBDD.CargarDataTable(objTabla, sSql);
            objDataSet.Tables.Add(objTabla);

            return objDataSet;
        }
        /// <summary>
        /// Returns true when the contract has any header dated before dFecha, from any supplier and
        /// of any type. The date is formatted with TratarFecha2 here, not TratarFecha.
        /// </summary>
        public static Boolean FechaInicio(long iCodigoContrato, DateTime dFecha, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			string sSql = "SELECT COUNT(*) FROM SUBCOFAC WHERE" + objSQL.TratarNumero("SUBCOCOD",iCodigoContrato) + " AND FSGFEC < " + objSQL.TratarFecha2(dFecha);
			if(objBBDD.ExecuteInt64(sSql)>0)
			{
				return true;
			}
			return false;
    }

		/// <summary>
		/// Mirrors FechaInicio and returns true when any header of the contract is dated after
		/// dFecha. A header dated exactly dFecha makes neither method return true.
		/// </summary>
		public static Boolean FechaFin(long iCodigoContrato, DateTime dFecha, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL=objBBDD.SQL;
			string sSql = "SELECT COUNT(*) FROM SUBCOFAC WHERE" + objSQL.TratarNumero("SUBCOCOD",iCodigoContrato) + " AND FSGFEC > " + objSQL.TratarFecha2(dFecha);
			if(objBBDD.ExecuteInt64(sSql)>0)
			{
				return true;
			}
			return false;
    }

		/// <summary>
		/// Returns true only when dFecha equals the latest FSGFEC of this supplier's type "F"
		/// headers for the work and contract. The DateTime comparison includes the time of day, so
		/// the two values must agree to the tick. When there are no headers, the result is false.
		/// </summary>
		public static Boolean IsUltimaFactura(string sCodigoObra, long iCodigoProveedor, long iCodigoContrato, DateTime dFecha, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			Boolean bResultado = false;
			string sSql = "SELECT FSGFEC FROM SubCoFac WHERE" + objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor) + 
				"AND" + objBBDD.SQL.TratarCadena("FSGTIP","F") + "AND" + 
				objBBDD.SQL.TratarCadena("OBRCOD",sCodigoObra)+ "AND" + 
				objBBDD.SQL.TratarNumero("SUBCOCOD",iCodigoContrato) +" ORDER BY FSGFEC DESC ";
			DataTable objTabla = new DataTable();
			objBBDD.CargarDataTable(objTabla ,sSql);
			if ( objTabla.Rows.Count > 0)
			{
				DateTime dtFecha = Convert.ToDateTime(objTabla.Rows[0]["FSGFEC"]);
				if (dFecha == dtFecha)
				{
					bResultado = true;
				}
			}
			return bResultado;
		}
		/// <summary>
		/// Deletes the invoice's SUBCOFAL lines and then its SUBCOFAC header, both matched by the
		/// full key plus SUBCOCOD, so nothing is removed when iNumContrato differs from the stored
		/// value. A throw stops the loop after it is logged, so if the header delete fails the
		/// lines are already gone; this method does not undo the first statement.
		/// </summary>
		public static void DeleteFactura(long iCodigoProveedor, string sNumFactura, DateTime objFechaFactura, long iNumContrato, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			try
			{
				//Borro el detalle y la cabecera
				string[] sSqls={"DELETE FROM SUBCOFAL " +
		 		 " WHERE " + objTransaccion.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
						 objTransaccion.SQL.TratarNumero("PRRCOD",iCodigoProveedor) + "AND" +
						 objTransaccion.SQL.TratarFecha("FSGFEC",objFechaFactura) + "AND" +
						 objTransaccion.SQL.TratarCadena("FSGTIP","F") + "AND" +
						 objTransaccion.SQL.TratarNumero("SUBCOCOD",iNumContrato), 

						 "DELETE FROM SUBCOFAC " +
		 		 " WHERE " + objTransaccion.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
						 objTransaccion.SQL.TratarNumero("PRRCOD",iCodigoProveedor) + "AND" +
						 objTransaccion.SQL.TratarFecha("FSGFEC",objFechaFactura) + "AND" +
						 objTransaccion.SQL.TratarCadena("FSGTIP","F") + "AND" +
						 objTransaccion.SQL.TratarNumero("SUBCOCOD",iNumContrato)};

				foreach(string sSql in sSqls) 
				{
					objTransaccion.ExecuteNonQuery(sSql);
				}
			}
			catch(Exception err)
			{
				Log.LogException(err,"Error al eliminar registros");
				throw(err);
			}
		}

		/// <summary>
		/// Returns FSGIMPI, which InsertCabecera writes from dImporte, for the header with the full
		/// key, as read through ExecuteDecimal.
		/// </summary>
		public static decimal TotalFactura(String sNumFactura, Int64 iCodigoProveedor, DateTime dtFechaFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			String sSql = "SELECT FSGIMPI FROM SubCoFac WHERE " +
										objBBDD.SQL.TratarCadena("FSGNRO",sNumFactura) + "AND" +
										objBBDD.SQL.TratarCadena("FSGTIP","F") + "AND" +
										objBBDD.SQL.TratarFecha("FSGFEC",dtFechaFactura) + "AND" +
										objBBDD.SQL.TratarNumero("PRRCOD",iCodigoProveedor);
			
			return objBBDD.ExecuteDecimal(sSql);
		}
	}
}
