/*
 * Builds and runs SQL against the PARTESI1 table through a BBDD connection that the caller passes
 * in. The work is two fix-ups (Construir1, Construir2) and a set of read-only report queries for
 * one code over an inclusive date range. Each report method concatenates its statement, passing
 * the code through SQL.TratarCadena and the dates through SQL.TratarFecha, then runs it with
 * ExecuteDecimal, ExecuteInt or CargarDataTable. Records are split by their sale fields: rows with
 * PIVUni and PIVPre both non-zero are valued as PIVUni*PIVPre, and the others as
 * PIHoras*PIHorPrec, each rounded to two decimals per row. The class keeps no state, so the calls
 * are independent of one another and can run in any order.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
	#region  using

	using System;
	using System.Data;
	using System.Windows.Forms;
	using BrariTor;
	using Zalvovex.BasesDatos;
	using VelvoRia.SQLOrathor;

	#endregion
	/// <summary>
	/// Holds only static members. Each one takes its connection as a parameter and never commits or
	/// rolls back, so transaction handling stays with the caller.
	/// </summary>
	public class PartesI1
	{	
		/// <summary>
		/// Replaces NULL in PICAP with a single space across the whole table and leaves rows that
		/// already hold a value untouched. A repeat run therefore only touches rows that have
		/// become NULL since the last run.
		/// </summary>
		public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
		{

			#region Obtiene el Select necesario

			string strSql = "";

			try
			{

				// The three engine branches build identical text, so any change to the statement
				// has to be repeated in each branch to keep them alike.
				if (objTransaccion.IsAccess())
				{
					strSql = "UPDATE PARTESI1 SET PICAP = ' ' WHERE PICAP IS NULL";
				}
				else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
				{
					strSql = "UPDATE PARTESI1 SET PICAP = ' ' WHERE PICAP IS NULL" ;
				}
				else if (objTransaccion.IsSqlServer())
				{
					strSql = "UPDATE PARTESI1 SET PICAP = ' ' WHERE PICAP IS NULL" ;
				}

				objTransaccion.ExecuteNonQuery(strSql);

			}
			catch(Exception ex)
			{
				// The failure is logged with the table name and then rethrown, so the caller still
				// sees the exception and can abandon its transaction.
				Log.LogException(ex ,"Error al actualizar la tabla PARTESI1");
				throw ex;	
			}
			#endregion
		}
		
		/// <summary>
		/// Redefines column PIInt as NUMBER(10) using the ALTER TABLE ... MODIFY form, which is
		/// Oracle syntax. Unlike Construir1, no engine check is made before running it.
		/// </summary>
		public static void Construir2(Zalvovex.BasesDatos.BBDD objBBDD)
		{

           	string strSql="ALTER TABLE PARTESI1 MODIFY PIInt NUMBER(10)"; 


			try
			{
				// Statements run one at a time in array order. An entry added here runs after this
				// one, and the first statement that fails stops the loop, so any later entries are
				// skipped.
				string[] strSqlConsultas = new string[]{strSql};

				foreach(string strCadena in strSqlConsultas)
				{
					objBBDD.ExecuteNonQuery(strCadena);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla PartesI1");
				throw ex;
			}

		}

        
        #region CuentaExplotacionInvoliado 

        #region  Costos
        
        /// <summary>
        /// Sums the cost of records charged to sCodigo through PIInCod under centre 'GI' that have
        /// no sale data, meaning PIVUni or PIVPre is zero. Each record is priced as hours times
        /// hourly price and rounded before summing: 2.5 h at 12.345 gives 30.8625, which becomes
        /// 30.86. CostoConVentas covers the complementary records, so adding both results gives the
        /// full cost for the code and range.
        /// </summary>
        public static decimal CuentaExplotacionInvolizadoCostoSinVentas(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                // Both sides of the code comparison are trimmed, so ' M01 ' in the column matches
                // 'M01' passed in. sCodigo must not be null because Trim is called on it. Both
                // date bounds are inclusive.
                strCadena=" SELECT " + 
                            " SUM(ROUND(PIHORAS*PIHORPREC,2)) COSTO " +
						   
                          " FROM " +
							" PARTESI1 " +
                          " WHERE " +
							" PICenCos = 'GI' AND " + 
							" TRIM(PIInCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))";
							

                // SUM gives NULL when no record matches. A record with NULL in PIVUni or PIVPre is
                // kept by this filter only if the other field is 0, and it never passes the
                // ConVentas filter, whose AND cannot be true with a NULL operand.
                return objTransaccion.ExecuteDecimal(strCadena);

           
		}  


		/// <summary>
		/// Sums PIVUni*PIVPre over the same GI records of sCodigo that the SinVentas method leaves
		/// out, those where both values are non-zero. For example, 4 units at 7.125 contribute
		/// ROUND(28.5,2) = 28.50.
		/// </summary>
		public static decimal CuentaExplotacionInvolizadoCostoConVentas(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
		{
                      
                string strCadena;
                
                strCadena=" SELECT " + 
                            " SUM(ROUND(PIVUni*PIVPre,2)) COSTO " +

						  " FROM " + 
							" PARTESI1 " + 
                          " WHERE " + 
							" PICenCos = 'GI' AND " + 
							" TRIM(PIInCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0))";
							

				return objTransaccion.ExecuteDecimal(strCadena);

           
		}  

        /// <summary>
        /// Computes the same hour-based total as CuentaExplotacionInvolizadoCostoSinVentas, but
        /// selects by the record's own InmCod instead of PIInCod. It applies no cost-centre filter,
        /// so records of every centre, including blank ones, are summed.
        /// </summary>
        public static decimal CuentaExplotacionInvolizadoCostoSinVentasIngreso(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            
            string strCadena;
                
            strCadena=" SELECT " + 
                        " SUM(ROUND(PIHoras*PIHorPrec,2)) COSTO " + 

						" FROM " + 
							" PARTESI1 " + 
                       	" WHERE " + 
							" TRIM(InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))";
							

				return objTransaccion.ExecuteDecimal(strCadena);

           
		}  


		/// <summary>
		/// Sale-valued counterpart of the previous method, also matched on InmCod. It sums
		/// PIVUni*PIVPre, rounded per row, for records of sCodigo in range where both fields are
		/// non-zero.
		/// </summary>
		public static decimal CuentaExplotacionInvolizadoCostoConVentasIngreso(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
		{
                      
                string strCadena;
                
                strCadena=" SELECT " + 
                          	" SUM(ROUND(PIVUni*PIVPre,2)) COSTO " + 

							" FROM " + 
								" PARTESI1 " +
                        	" WHERE " + 
								" TRIM(InmCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
								" AND " +
								" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
								" AND " +
								" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
								" AND " +
								" ((PIVUni <> 0) AND (PIVPre <> 0))";
							

				return objTransaccion.ExecuteDecimal(strCadena);

           
		}  
      
        #endregion
        
        #region Ventas

        
        
		/// <summary>
		/// Counts how many different PITARITI values the code's records use in the range. No
		/// PIVUni/PIVPre filter applies, so valued and unvalued records both count. NULL tariffs
		/// are not counted, and an empty range yields 0; tariffs A, A, B give 2.
		/// </summary>
		public static int CuentaExplotacionInvolizadoContadorVentas(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
		{
                      
                string strCadena;
                
                strCadena=" SELECT" + 
                          	" COUNT(DISTINCT PITARITI) TARIFAS " +

						  " FROM " +
							" PARTESI1 " +
                          " WHERE " +
							" TRIM(InmCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

				return objTransaccion.ExecuteInt(strCadena);

           
		} 


		/// <summary>
		/// Totals PIHoras for the records valued by hours, the same rows that CostoSinVentasIngreso
		/// prices. The sum is read back through ExecuteInt, so the conversion done there decides
		/// what becomes of fractional hours.
		/// </summary>
		public static int CuentaExplotacionInvolizadoSinUnidadesVentas(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
    	{

			string strCadena;
                
			strCadena=" SELECT" + 
							" SUM(PIHoras) UNIDADES " +

						" FROM " + 
							" PARTESI1 " +
						" WHERE " +
							" TRIM(InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))";

			return objTransaccion.ExecuteInt(strCadena);


           
		} 


		/// <summary>
		/// Totals PIVUni for the sale-valued records, the same rows that CostoConVentasIngreso
		/// prices. Together with the previous method, it covers every record whose two sale fields
		/// are both non-NULL.
		/// </summary>
		public static int CuentaExplotacionInvolizadoConUnidadesVentas(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
    	{

                string strCadena;
                
                strCadena=" SELECT" + 
                          	" SUM(PIVUni) UNIDADES " +

						" FROM " + 
							" PARTESI1 " +
                        " WHERE " +
							" TRIM(InmCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0))";

				return objTransaccion.ExecuteInt(strCadena);

           
		} 

		#endregion
        
        #endregion

		
        #region  CuentaExplotacionInvoliado1
        
		
        #region Datos del Costo del Parte de Maquinaria
		

        /// <summary>
        /// Returns the detail rows behind CuentaExplotacionInvolizadoCostoSinVentas, using the same
        /// GI/PIInCod filter and producing one output row per record. The hour-based amount goes in
        /// COSTOS and INGRESOS is fixed at 0. Constant columns (TIPO, blank CC fields, PROV_CODIGO
        /// 0) pad each row to the fourteen-column layout shared with the Ingreso queries, so the
        /// tables line up column for column.
        /// </summary>
        public static DataTable CostosParteMaquinariaEntrada(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            string strCadena;
                
            // DESCRIPCION joins two fields with Oracle's || operator: PICOMEN 'Engrase' and INMCOD
            // 'M01' give 'Engrase (M01)'. DECODE turns PIRECON 'R' and 'C' into words and yields
            // NULL for any other value, since no default is given.
            strCadena=" SELECT " +
							" PIFECH FECHA, " +
							" 'P.MAQUINARIA' TIPO, " +
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " +
							" PITARITI TARIFA, " +
							" PIHORAS UNIDADES, " +
							" ROUND(PIHoras*PIHorPrec,2) COSTOS, " +
							" 0 INGRESOS, " +
							" ' ' CC, " +
							" ' ' CC_CODIGO, " +
							" ' ' CC_DESCRIPCION, " +
							" ' ' DOCUMENTO, " +
							" 0 PROV_CODIGO, " +
							" ' ' PROV_NOMBRE " + 
							" , DECODE(PIRECON,'R','REPARACION', 'C','CONSUMO') REPCON " +
						" FROM " +
							"  PARTESI1 " +
						" WHERE " +
							" PICenCos = 'GI' " +
							" AND " +
							" TRIM(PIInCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))";

			
			// A new table is created on each call, so no two callers ever share a result.
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}       


		/// <summary>
		/// Sale-valued counterpart of CostosParteMaquinariaEntrada. The filter is the same except
		/// that PIVUni and PIVPre must both be non-zero. UNIDADES comes from PIVUNI, and COSTOS is
		/// PIVUni*PIVPre rounded per row.
		/// </summary>
		public static DataTable CostosParteMaquinariaSalida(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            string strCadena;
                
            strCadena=  " SELECT " +
							" PIFECH FECHA, " +
							" 'P.MAQUINARIA' TIPO, " +
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " +
							" PITARITI TARIFA, " +
							" PIVUNI UNIDADES, " +
							" ROUND(PIVUni*PIVPre,2) COSTOS, " +
							" 0 INGRESOS, " +
							" ' ' CC, " +
							" ' ' CC_CODIGO, " +
							" ' ' CC_DESCRIPCION, " +
							" ' ' DOCUMENTO, " +
							" 0 PROV_CODIGO , " +
							" ' ' PROV_NOMBRE " +
							" , DECODE(PIRECON,'R','REPARACION', 'C','CONSUMO') REPCON " +
						" FROM " +
							" PARTESI1 " +
						" WHERE " +
							" PICenCos = 'GI' " +
							" AND " +
							" TRIM(PIInCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0))";


			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}       
        
        #endregion



        #region IngresosProyecciones 

        #region Costos Sin Ventas       

        /// <summary>
        /// Returns the code's hour-valued records that have no cost centre, meaning PICenCos is a
        /// single space or NULL, matched on InmCod. The amount goes in INGRESOS and COSTOS is 0.
        /// The CC_CODIGO and CC_DESCRIPCION columns stay blank because there is no centre to look
        /// up.
        /// </summary>
        public static DataTable IngresoImputacionCostoSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                // REPCON is a blank constant in this and every other Ingreso query, so only the
                // two CostosParteMaquinaria tables carry the DECODE wording.
                strCadena=  " SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" ' ' CC_CODIGO, " + 
							" ' ' CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " +
							" , ' ' REPCON " +
						" FROM " + 
							" PARTESI1 " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" (PICenCos = ' ' OR PICenCos is null) " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))";


			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		} 

   
		/// <summary>
		/// Covers the same no-centre records as the previous method, but for sale-valued rows.
		/// INGRESOS is PIVUni*PIVPre, rounded per row.
		/// </summary>
		public static DataTable IngresoImputacionCostoConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena=" SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" ' ' CC_CODIGO, " + 
							" ' ' CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) + 
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" (PICenCos = ' ' OR PICenCos is null) " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";

			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		} 

        #endregion

        #region Costos Obra
      
		/// <summary>
		/// Returns the code's records charged to centre 'OB', valued by hours. The LEFT JOIN from
		/// PIOBRA to OBRAS supplies OBRDES as CC_DESCRIPCION. A record whose PIOBRA has no OBRAS
		/// row is still returned, with a NULL description. If OBRCOD matched several OBRAS rows,
		/// the record would appear once for each match.
		/// </summary>
		public static DataTable IngresoCostoObraSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIOBRA CC_CODIGO, " + 
							" OBRAS.OBRDES CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN OBRAS ON " + 
							" (PARTESI1.PIOBRA = OBRAS.OBRCOD) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'OB' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0)) ";

			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}       


		/// <summary>
		/// Sale-valued counterpart for centre 'OB'. It uses the same OBRAS lookup and differs only
		/// in the amount and the sale filter.
		/// </summary>
		public static DataTable IngresoCostoObraConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena=" SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIOBRA CC_CODIGO, " + 
							" OBRAS.OBRDES CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN OBRAS ON " + 
							" (PARTESI1.PIOBRA = OBRAS.OBRCOD) " + 
						" WHERE " +
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  +
							" AND " +
							" PICenCos = 'OB' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";

			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}

        #endregion
   
        #region Costos Promocion
        
		/// <summary>
		/// Returns centre 'PR' records, valued by hours. Each is described through a LEFT JOIN from
		/// PIPROM to PROMOCIO.PROMCOD; a code with no match keeps its row, with a NULL PROMDEN.
		/// </summary>
		public static DataTable IngresoCostoPromocionSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena=" SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIPROM CC_CODIGO, " + 
							" PROMOCIO.PROMDEN CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN PROMOCIO ON " + 
							" (PARTESI1.PIPROM = PROMOCIO.PROMCOD) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'PR' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0)) ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}
    

		/// <summary>
		/// Sale-valued counterpart for centre 'PR'. Its INGRESOS is PIVUni*PIVPre rounded per row,
		/// and its PROMOCIO lookup is the same.
		/// </summary>
		public static DataTable IngresoCostoPromocionConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIPROM CC_CODIGO, " + 
							" PROMOCIO.PROMDEN CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN PROMOCIO ON " + 
							" (PARTESI1.PIPROM = PROMOCIO.PROMCOD) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'PR' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";

			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}
    
        #endregion

        #region Costo Centro Costos

        /// <summary>
        /// Returns centre 'CC' records, valued by hours. CC_CODIGO is PIAD1, and its description
        /// ADDES1 comes from ADMON1 matched on ADCOD1. The join is a left join, so records without
        /// a match remain.
        /// </summary>
        public static DataTable IngresoCentroCostoSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                // Lookup columns such as ADDES1 are written without a table prefix. They must stay
                // unique among the joined tables, or the statement becomes ambiguous.
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIAD1 CC_CODIGO, " + 
							" ADDES1 CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN ADMON1 ON " + 
							" (PARTESI1.PIAD1 = ADMON1.ADCOD1) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'CC' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))  ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}

		/// <summary>
		/// Sale-valued counterpart for centre 'CC'. It uses the same ADMON1 lookup and the same
		/// column layout.
		/// </summary>
		public static DataTable IngresoCentroCostoConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            string strCadena;
                
            strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIAD1 CC_CODIGO, " + 
							" ADDES1 CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN ADMON1 ON " + 
							" (PARTESI1.PIAD1 = ADMON1.ADCOD1) " +
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'CC' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		} 
 
        #endregion

        #region Costos Gastos Inmovilizados
      
		/// <summary>
		/// Returns centre 'GI' records of sCodigo, valued by hours. CC_CODIGO is PIINCOD, and
		/// INMDES describes that code through INMOVILI. This is the other side of
		/// CuentaExplotacionInvolizadoCostoSinVentas: a record with InmCod X and PIInCod Y appears
		/// here as income for X and there as cost for Y.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            string strCadena;
                
            // INMCOD carries the PARTESI1 prefix because INMOVILI, joined below, also has an
            // INMCOD column. Without the prefix, both DESCRIPCION and the WHERE test would be
            // ambiguous.
            strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(PARTESI1.INMCOD) || ')' DESCRIPCION, " +
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIINCOD CC_CODIGO, " + 
							" INMDES  CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN INMOVILI ON " + 
							" (PARTESI1.PIINCOD = INMOVILI.INMCOD) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GI' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0))  ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   
 

		/// <summary>
		/// Sale-valued counterpart for centre 'GI'. It keeps the same INMOVILI lookup of PIINCOD
		/// and the same prefixed InmCod references.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
            string strCadena;
                
            strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(PARTESI1.INMCOD) || ')' DESCRIPCION, " +
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIINCOD CC_CODIGO, " + 
							" INMDES  CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " +
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN INMOVILI ON " + 
							" (PARTESI1.PIINCOD = INMOVILI.INMCOD) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GI' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   
   
        #endregion

        #region Costo Gastos Inmovilizados - GE

		/// <summary>
		/// Returns centre 'GE' records, valued by hours. They are described by GEDES1 from GESTRU1,
		/// matched on PIGE1 = GECOD1 through a left join.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosGESinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIGE1  CC_CODIGO, " + 
							" GEDES1  CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN GESTRU1 ON " + 
							" (PARTESI1.PIGE1 = GESTRU1.GECOD1) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GE' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0)) ";

			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   


		/// <summary>
		/// Sale-valued counterpart for centre 'GE'. It uses the same GESTRU1 lookup.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosGEConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIGE1  CC_CODIGO, " + 
							" GEDES1  CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN GESTRU1 ON " + 
							" (PARTESI1.PIGE1 = GESTRU1.GECOD1) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GE' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   

        #endregion

        #region Gasto Gastos Inmovilizados - GP
      

		/// <summary>
		/// Returns centre 'GP' records, valued by hours, with PIGPT matched to TRABAJAD.TRAORDEN.
		/// CC_DESCRIPCION joins TRANOM, TRAAP1 and TRAAP2 with single spaces, so 'AAA', 'BBB',
		/// 'CCC' give 'AAA BBB CCC'. Oracle treats NULL as empty in ||, so a missing TRAAP2 leaves
		/// a trailing space. An unmatched PIGPT leaves just the two separator spaces.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosGPSinVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIGPT  CC_CODIGO, " + 
							" TRIM(TRANOM) || ' ' || " + 
							" TRIM(TRAAP1) || ' ' || " + 
							" TRIM(TRAAP2) CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN TRABAJAD ON " + 
							" (PARTESI1.PIGPT = TRABAJAD.TRAORDEN) " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GP' " + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0)) ";

			
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   


		/// <summary>
		/// Sale-valued counterpart for centre 'GP'. It uses the same TRABAJAD lookup and name
		/// concatenation.
		/// </summary>
		public static DataTable IngresoCostoGastosInmovilizadosGPConVenta(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
        {
                      
                string strCadena;
                
                strCadena="SELECT " + 
							" PIFECH FECHA, " + 
							" 'P.MAQUINARIA' TIPO, " + 
							" TRIM(PICOMEN) || ' (' || " + 
							" TRIM(INMCOD) || ')' DESCRIPCION, " + 
							" PITARITI TARIFA, " + 
							" PIHORAS UNIDADES, " + 
							" 0 COSTOS, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS, " + 
							" PICENCOS CC, " + 
							" PIGPT  CC_CODIGO, " + 
							" TRIM(TRANOM) || ' ' || " + 
							" TRIM(TRAAP1) || ' ' || " + 
							" TRIM(TRAAP2) CC_DESCRIPCION, " + 
							" ' ' DOCUMENTO, " + 
							" 0 PROV_CODIGO, " + 
							" ' ' PROV_NOMBRE " + 
							" , ' ' REPCON " + 
						" FROM " + 
							" PARTESI1 LEFT JOIN TRABAJAD ON " + 
							" (PARTESI1.PIGPT = TRABAJAD.TRAORDEN) " +
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" PICenCos = 'GP' " + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) ";


			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}   

        #endregion

        
#endregion 

        
        
      

		#region Tipos Tarifas
		/// <summary>
		/// Summarises the code's records per tariff. The inner UNION ALL turns each record into one
		/// tariff, units and amount triple: hours and hourly price for records without sale data,
		/// and PIVUni and PIVPre for sale-valued ones. The outer GROUP BY then adds the triples up
		/// per tariff. A record with a NULL sale field and no zero in the other field fits neither
		/// branch and is left out.
		/// </summary>
		public static DataTable TipoTarifa(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD  objTransaccion)
		{
					  
			string strCadena;
                
			// UNION ALL is used rather than UNION so that identical triples, such as two 2-hour
			// entries at the same price, both count instead of collapsing into one. For tariff T,
			// 3 h at 10 (30.00) plus 2 units at 7.5 (15.00) gives UNIDADES 5 and INGRESOS 45.00.
			strCadena="SELECT " + 
						" TIPOTARIFA, " + 
						" SUM(UNIDADES) UNIDADES, " + 
						" SUM(INGRESOS) INGRESOS " + 
					" FROM " + 
						" ( " + 
						"SELECT " + 
							" PITARITI TIPOTARIFA, " + 
							" PIHoras UNIDADES, " + 
							" ROUND(PIHoras*PIHorPrec,2) INGRESOS " + 
                        "FROM " +
							" PARTESI1 " +
                        "WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni = 0) OR (PIVPre = 0)) " + 
						" UNION ALL " + 
						" SELECT " + 
							" PITARITI TIPOTARIFA, " + 
							" PIVUni UNIDADES, " + 
							" ROUND(PIVUni*PIVPre,2) INGRESOS " + 
						" FROM " + 
							" PARTESI1 " + 
						" WHERE " + 
							" TRIM(PARTESI1.InmCod)  = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +  
							" AND " +
							" PIFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)  +
							" AND " +
							" PIFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta)  + 
							" AND " +
							" ((PIVUni <> 0) AND (PIVPre <> 0)) " + 
						" ) " + 
					" GROUP BY " + 
						" TIPOTARIFA";

			// The result has one row per distinct PITARITI. GROUP BY gathers all NULL tariffs into
			// a single row.
			DataTable dtDatos = new DataTable();
			objTransaccion.CargarDataTable(dtDatos, strCadena);

			return dtDatos;           
		}  
        
		#endregion

        #endregion
    }
}
