using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Each albarán line is keyed by company, albarán number and line number. Most methods take the
    /// company from the session's DatosUserGeneral.Empresa rather than from a parameter.
    /// </summary>
    public class GALBVent
    {
        /// <summary>
		/// Función Insert que realiza un INSERT INTO en la tabla GALBVENT,
		/// en la transacción que le pasemos como parámetro.
		/// Tabla GALBVENT: Tabla Líneas de Albaranes de Venta
		/// <list type="table">
		/// <listheader>
		/// <item>
        /// <description>Parámetro</description>
        /// <description>Campo</description>
		/// <description>Entrada</description>
		/// <description>Tipo</description>
		/// <description>Descripción</description>
		/// </item>
		/// </listheader>
		/// <item>
		/// <description>iNumeroAlbaran</description>
		/// <description>GAVEMP+GAVNRO</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Número del albarán de venta y Código de la empresa a la que pertenece.</description>
		/// </item>
		/// <item>
		/// <description>iNumeroLinea</description>
		/// <description>GAVNROL</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Número de Línea.</description>
		/// </item>
		/// <item>
		/// <description>sCodigoArticulo</description>
		/// <description>GLAVARTCOD</description>
		/// <description>Entrada</description>
		/// <description>string</description>
		/// <description>Código de Artículo.</description>
		/// </item>
		/// <item>
		/// <description>objDateTimeFechaAlbaran</description>
		/// <description>GLAVFEC</description>
		/// <description>Entrada</description>
		/// <description>DateTime</description>
		/// <description>Fecha de Albaran.</description>
		/// </item>
		/// <item>
		/// <description>sCuentaVentas</description>
		/// <description>GLAVCTAV</description>
		/// <description>Entrada</description>
		/// <description>string</description>
		/// <description>Cuenta de Ventas.</description>
		/// </item>
        /// <item>
		/// <description>iCodigoCliente</description>
		/// <description>GLAVCLI</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Código del cliente.</description>
		/// </item>
		/// <item>
		/// <description>decDescuentoArticulo</description>
		/// <description>GLAVDTO</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Descuento del Artículo.</description>
		/// </item>
		/// <item>
		/// <description>decPrecioVentaMoneda</description>
		/// <description>GLAVPCMO</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Precio de Venta en Moneda.</description>
		/// </item>
		/// <item>
		/// <description>decPrecioVentaPesetas</description>
		/// <description>GLAVPCPT</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Precio de Venta en Pesetas.</description>
		/// </item>
		/// <item>
		/// <description>iEnvases</description>
		/// <description>GLAVENV</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Envases.</description>
		/// </item>
		/// <item>
		/// <description>decUnidades</description>
		/// <description>GLAVUNI</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Unidades.</description>
		/// </item>
		/// <item>
		/// <description>iUltimaLineaDescripcion</description>
		/// <description>GLAVULTD</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Última Línea de Descripción.</description>
		/// </item>
		/// <item>
		/// <description>iUltimaLineaDesglose</description>
		/// <description>GLAVULTDES</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Última Línea de Desglose.</description>
		/// </item>
		/// <item>
		/// <description>objTransaccion</description>
		/// <description></description>
		/// <description>Entrada</description>
		/// <description>BBDD</description>
		/// <description>Transacción.</description>
		/// </item>
		/// </list>
		/// </summary>
		/// <returns>Nos devuelve el número de registros afectados por la sentencia INSERT INTO</returns>
		public static long Insert(long iNumeroAlbaran,
								  long iNumeroLinea,
								  string sCodigoArticulo,
								  DateTime objDateTimeFechaAlbaran,
								  string sCuentaVentas,
								  long iCodigoCliente,
								  decimal decDescuentoArticulo,
								  decimal decPrecioVentaMoneda,
								  decimal decPrecioVentaPesetas,
								  long iEnvases,
								  decimal decUnidades,
								  long iUltimaLineaDescripcion,
								  long iUltimaLineaDesglose,
                                  BBDD objTransaccion)
        {
            // Starts as "" so the catch block can always log it, even when the exception happened
            // before the statement text was built.
            string sQuery = "";
            // This variable is only assigned inside the try block. It is definitely assigned by
            // the time the return is reached, because the catch block always rethrows.
            long iRegistrosAfectados;
            try
            {
                // The column list and the VALUES list are matched by position. Adding, removing or
                // reordering a column means changing both lists in the same way. The company code
                // is not a parameter: it comes from the session's DatosUserGeneral.Empresa and is
                // written twice, once into GAVEmp and once into GLAVEmIBCo.
                sQuery = "INSERT INTO GALBVent ("+
						  "GAVEmp, "+
						  "GAVNro, "+
						  "GLAVNroL, "+
						  "GLAVArtCod, "+
						  "GLAVEmIBCo, "+
						  "GLAVFec, "+
						  "GLAVCtaV, "+
						  "GLAVCli, "+
						  "GLAVDto, "+
						  "GLAVPCMo, "+
						  "GLAVPCPt, "+
						  "GLAVEnv, "+
						  "GLAVUni, "+
						  "GLAVUltD, "+
						  "GLAVUltDes"+
						  ") VALUES ("+
					      objTransaccion.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " +
					      objTransaccion.SQL.TratarNumeroNonQuery(iNumeroAlbaran) + ", " +
					      objTransaccion.SQL.TratarNumeroNonQuery(iNumeroLinea) + ", " +
					      objTransaccion.SQL.TratarCadena(sCodigoArticulo) + ", " +
						  objTransaccion.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " +
						  objTransaccion.SQL.TratarFecha(objDateTimeFechaAlbaran) + ", " +
						  objTransaccion.SQL.TratarCadena(sCuentaVentas) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(iCodigoCliente) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(decDescuentoArticulo) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(decPrecioVentaMoneda) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(decPrecioVentaPesetas) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(iEnvases) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(decUnidades) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(iUltimaLineaDescripcion) + ", " +
						  objTransaccion.SQL.TratarNumeroNonQuery(iUltimaLineaDesglose) + ")";
				// The affected-row count from ExecuteNonQuery is returned to the caller unchanged.
				iRegistrosAfectados = objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch(System.Exception ex)
			{
				// The full statement text is added to the log entry so the failing values can be
				// seen. The exception is then thrown again, so the caller still decides whether to
				// roll the transaction back.
				string[] aDatosError = {"Parámetros extra: Query = " + sQuery};
				Log.LogException(ex, aDatosError);
				throw ex;
			}
			return iRegistrosAfectados;
		}

		/// <summary>
		/// Función Update que realiza un UPDATE en la tabla GALBVENT,
		/// en la transacción que le pasemos como parámetro.
		/// Tabla GALBVENT: Tabla Líneas de Albaranes de Venta
		/// <list type="table">
		/// <listheader>
		/// <item>
        /// <description>Parámetro</description>
        /// <description>Campo</description>
		/// <description>Entrada</description>
		/// <description>Tipo</description>
		/// <description>Descripción</description>
		/// </item>
		/// </listheader>
		/// <item>
		/// <description>iNumeroAlbaran</description>
		/// <description>GAVNRO</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Número del albarán de venta.</description>
		/// </item>
		/// <item>
		/// <description>iNumeroLinea</description>
		/// <description>GLAVNROL</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Número de Línea.</description>
		/// </item>
		/// <item>
		/// <description>sCodigoArticulo</description>
		/// <description>GLAVARTCOD</description>
		/// <description>Entrada</description>
		/// <description>string</description>
		/// <description>Código de Artículo.</description>
		/// </item>
		/// <item>
		/// <description>objDateTimeFechaAlbaran</description>
		/// <description>GLAVFEC</description>
		/// <description>Entrada</description>
		/// <description>DateTime</description>
		/// <description>Fecha de Albaran.</description>
		/// </item>
		/// <item>
		/// <description>sCuentaVentas</description>
		/// <description>GLAVCTAV</description>
		/// <description>Entrada</description>
		/// <description>string</description>
		/// <description>Cuenta de Ventas.</description>
		/// </item>
        /// <item>
		/// <description>iCodigoCliente</description>
		/// <description>GLAVCLI</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Código del cliente.</description>
		/// </item>
		/// <item>
		/// <description>decDescuentoArticulo</description>
		/// <description>GLAVDTO</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Descuento del Artículo.</description>
		/// </item>
		/// <item>
		/// <description>decPrecioVentaMoneda</description>
		/// <description>GLAVPCMO</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Precio de Venta en Moneda.</description>
		/// </item>
		/// <item>
		/// <description>decPrecioVentaPesetas</description>
		/// <description>GLAVPCPT</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Precio de Venta en Pesetas.</description>
		/// </item>
		/// <item>
		/// <description>iEnvases</description>
		/// <description>GLAVENV</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Envases.</description>
		/// </item>
		/// <item>
		/// <description>decUnidades</description>
		/// <description>GLAVUNI</description>
		/// <description>Entrada</description>
		/// <description>decimal</description>
		/// <description>Unidades.</description>
		/// </item>
		/// <item>
		/// <description>iUltimaLineaDescripcion</description>
		/// <description>GLAVULTD</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Última Línea de Descripción.</description>
		/// </item>
		/// <item>
		/// <description>iUltimaLineaDesglose</description>
		/// <description>GLAVULTDES</description>
		/// <description>Entrada</description>
		/// <description>long</description>
		/// <description>Última Línea de Desglose.</description>
		/// </item>
		/// <item>
		/// <description>objTransaccion</description>
		/// <description></description>
		/// <description>Entrada</description>
		/// <description>BBDD</description>
		/// <description>Transacción.</description>
		/// </item>
		/// </list>
		/// </summary>
		/// <returns>Nos devuelve el número de registros afectados por la sentencia UPDATE.</returns>
        public static long Update(long iNumeroAlbaran,
								  long iNumeroLinea,
								  string sCodigoArticulo,
								  DateTime objDateTimeFechaAlbaran,
								  string sCuentaVentas,
								  long iCodigoCliente,
								  decimal decDescuentoArticulo,
								  decimal decPrecioVentaMoneda,
								  decimal decPrecioVentaPesetas,
								  long iEnvases,
								  decimal decUnidades,
								  long iUltimaLineaDescripcion,
								  long iUltimaLineaDesglose,
                                  BBDD objTransaccion)
        {
            // Starts as "" so the catch block can log it even when building the statement failed.
            string sQuery = "";
            long iRegistrosAfectados;
            try
            {
                // GLAVNroL is set to the same iNumeroLinea that the WHERE clause uses to find the
                // row, so this method never changes a line's number. GAVEmp and GAVNro are not in
                // the SET list, so the line also stays on the same company and albarán.
                sQuery = "UPDATE GALBVent SET "+
						  "GLAVNroL = "+objTransaccion.SQL.TratarNumeroNonQuery(iNumeroLinea) + ", " +
						  "GLAVArtCod = "+objTransaccion.SQL.TratarCadena(sCodigoArticulo) + ", " +
						  "GLAVEmIBCo = "+objTransaccion.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " +
						  "GLAVFec = "+objTransaccion.SQL.TratarFecha(objDateTimeFechaAlbaran) + ", " +
						  "GLAVCtaV = "+objTransaccion.SQL.TratarCadena(sCuentaVentas) + ", " +
						  "GLAVCli = "+objTransaccion.SQL.TratarNumeroNonQuery(iCodigoCliente) + ", " +
						  "GLAVDto = "+objTransaccion.SQL.TratarNumeroNonQuery(decDescuentoArticulo) + ", " +
						  "GLAVPCMo = "+objTransaccion.SQL.TratarNumeroNonQuery(decPrecioVentaMoneda) + ", " +
						  "GLAVPCPt = "+objTransaccion.SQL.TratarNumeroNonQuery(decPrecioVentaPesetas) + ", " +
						  "GLAVEnv = "+objTransaccion.SQL.TratarNumeroNonQuery(iEnvases) + ", " +
						  "GLAVUni = "+objTransaccion.SQL.TratarNumeroNonQuery(decUnidades) + ", " +
						  "GLAVUltD = "+objTransaccion.SQL.TratarNumeroNonQuery(iUltimaLineaDescripcion) + ", " +
						  "GLAVUltDes = "+objTransaccion.SQL.TratarNumeroNonQuery(iUltimaLineaDesglose)+" WHERE"+
						  objTransaccion.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
						  "AND"+
					      objTransaccion.SQL.TratarNumero("GAVNro", iNumeroAlbaran)+
						  "AND"+
						  objTransaccion.SQL.TratarNumero("GLAVNroL", iNumeroLinea);
				// Returns the number of rows matched by company, albarán and line. This is 0 when
				// no such line exists.
				iRegistrosAfectados = objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch(System.Exception ex)
			{
				// The full statement text is logged, and the exception is then thrown again for
				// the caller to handle.
				string[] aDatosError = {"Parámetros extra: Query = " + sQuery};
				Log.LogException(ex, aDatosError);
				throw ex;
			}
			return iRegistrosAfectados;
		}

		/// <summary>
		/// Función Delete que realiza un DELETE en la tabla GALBVENT,
		/// en la transacción que le pasemos como parámetro.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán de venta.</param>
		/// <param name="objTransaccion">Transacción.</param>
		public static void Delete(long iNumeroAlbaran,
								  BBDD objTransaccion)
        {
            string sQuery = "";
            try
            {
				// Deletes every line of the albarán for the session company, not a single line.
				// The affected-row count from ExecuteNonQuery is discarded.
				sQuery = "DELETE FROM GALBVent WHERE" +
						  objTransaccion.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa)+
						  "AND"+
					      objTransaccion.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (System.Exception ex)
            {
                // The statement text is logged, and the exception is then thrown again for the
                // caller to handle.
                string[] aDatosError = { "Parámetros extra: Query = " + sQuery };
                Log.LogException(ex, aDatosError);
                throw ex;
            }
        }
		/// <summary>
		/// Función PrimerNumeroLinea que nos devuelve la primera Línea (menor Línea) del albarán.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán de venta.</param>
		/// <param name="objBBDD">Transacción.</param>
		/// <returns>Nos devuelve la primera Línea.</returns>
		public static long PrimerNumeroLinea(long iNumeroAlbaran,
                                             BBDD objBBDD)
		{
			// The filter is only the session company and the albarán number, so every line of the
			// albarán matches. The value returned is whatever single value ExecuteInt64 reads from
			// that result.
			string sQuery = "SELECT GLAVNroL FROM GALBVent WHERE" +
				objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa)+
				"AND"+
				objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

			long iPrimerNumeroLinea = objBBDD.ExecuteInt64(sQuery);
			return iPrimerNumeroLinea;
		}
		/// <summary>
		/// Función CodigoArticulo que nos devuelve el Código de Artículo de una línea concreta de un albarán.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán de venta.</param>
		/// <param name="iNumeroLinea">Número de Línea del albarán.</param>
		/// <param name="objBBDD">Transacción.</param>
		/// <returns>Nos devuelve el Código de Artículo de una línea concreta de un albarán</returns>
		public static string CodigoArticulo(long iNumeroAlbaran,
											long iNumeroLinea,
                                            BBDD objBBDD)
		{
			// A single line is selected by company, albarán and line number.
			string sQuery = "SELECT GLAVArtCod FROM GALBVent WHERE"+
				objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa)+
				"AND"+
				objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran)+
				"AND"+
				objBBDD.SQL.TratarNumero("GLAVNroL", iNumeroLinea);
			return objBBDD.ExecuteString(sQuery);
		}
		/// <summary>
		/// Función PrimerCodigoArticulo que nos devuelve el Código de Artículo de la primera 
		/// linea (menor número de Línea) de un albarán. Llama a las funciones PrimerNumeroLinea y CodigoArticulo.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán.</param>
		/// <param name="objTransaccion">Transacción.</param>
		/// <returns>Nos devuelve el Código de Artículo de la primera línea de un albarán.</returns>
		public static string PrimerCodigoArticulo(long iNumeroAlbaran, BBDD objTransaccion)
		{
			// Two separate queries run on the same BBDD: the line number found by the first one is
			// the key for the second.
			return CodigoArticulo(iNumeroAlbaran,PrimerNumeroLinea(iNumeroAlbaran, objTransaccion), objTransaccion);
		}
		/// <summary>
		/// Función Unidades que nos devuelve las unidades de una línea de un albarán.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán.</param>
		/// <param name="iNumeroLinea">Número de línea del albarán.</param>
		/// <param name="objBBDD">Transacción.</param>
		/// <returns>Nos devuelve las Unidades de una línea de un albarán.</returns>
		public static decimal Unidades(long iNumeroAlbaran,
									   long iNumeroLinea,
                                       BBDD objBBDD)
		{
			// A single line is selected by company, albarán and line number. The units are read as
			// a decimal.
			string sQuery = "SELECT GLAVUni FROM GALBVent WHERE"+
				objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa)+
				"AND"+
				objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran)+
				"AND"+
				objBBDD.SQL.TratarNumero("GLAVNroL", iNumeroLinea);
			return objBBDD.ExecuteDecimal(sQuery);
		}

		/// <summary>
		/// Función PrimerUnidades que nos devuelve las unidades de la primera línea de un albarán.
		/// Llama a las funciones PrimerNumeroLinea y Unidades.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número del albarán.</param>
		/// <param name="objBBDD">Transacción.</param>
		/// <returns>Nos devuelve las unidades de la primera línea de un albarán.</returns>
		public static decimal PrimerUnidades(long iNumeroAlbaran, BBDD objBBDD)
		{
			// Two separate queries run on the same BBDD: the line number found by the first one
			// selects whose units are returned.
			return Unidades(iNumeroAlbaran,PrimerNumeroLinea(iNumeroAlbaran, objBBDD), objBBDD);
		}
		/// <summary>
		/// Returns every line of one albarán as a DataTable named "Detalle", using fixed column
		/// aliases. Unlike the other queries in this class, it filters by the sCodigoEmpresa
		/// argument rather than by the session company.
		/// </summary>
		public static DataTable NumerosLinea( string sId, string sCodigoEmpresa, string sNumero, BBDD objBBDD)
		{
			// Numero_Linea through Movimiento_Asiento are constants (0, or a single blank for
			// Concepto). Only the Albarán and Gestion columns are read from GALBVENT. sId is
			// placed into the SELECT text as it is, so it must already be a valid SQL expression.
			// Total_Linea_Gestion applies the discount as a percentage: price 10, GLAVDTO 25 and 4
			// units give 10 * (1 - 25/100) * 4 = 30.
			string sQuery = " select "+ sId +
				" AS Id_Detalle,  0 as "+
				"Numero_Linea,  ' ' as "+
				"Concepto,  0 as "+
				"Retencion_Tipo,  0 as "+
				"Cantidad,  0 as "+
				"Precio_Unitario,  0 as "+
				"Total_Linea,  0 as "+
				"Tipo,  0 as "+
				"Numero_Asiento,  0 as "+
				"Movimiento_Asiento,  GALBVENT.GAVNRO as "+
				"Albarán_Numero,  GALBVENT.GLAVFEC as "+
				"Albarán_Fecha,  GALBVENT.GLAVNROL as "+
				"Numero_Linea_Gestion,  GALBVENT.GLAVARTCOD  as "+
				"Codigo_Articulo,  GALBVENT.GLAVUNI as "+
				"Cantidad_Gestion,  GALBVENT.GLAVPCMO as "+
				"Precio_Unitario_Gestion,  GALBVENT.GLAVDTO as "+
				"Descuento,  (GALBVENT.GLAVPCMO * (1 - (GALBVENT.GLAVDTO/100))) * "+
				"(GALBVENT.GLAVUNI) as "+
				"Total_Linea_Gestion  FROM "+
				"  GALBVENT WHERE "+
				objBBDD.SQL.TratarCadena("GAVEMP", sCodigoEmpresa)+
				" AND "+
				objBBDD.SQL.TratarNumero("GAVNRO", (object) sNumero);

			// The table name "Detalle" is the name callers see on the returned DataTable.
			DataTable dtbLineasAlbaran = new DataTable("Detalle");
			objBBDD.CargarDataTable(dtbLineasAlbaran, sQuery);
			return dtbLineasAlbaran;
		}
	}
	/// <summary>
	/// Holds the description lines of each albarán line. Several rows per company, albarán and line
	/// together make up one article description.
	/// </summary>
	public class GAmDArA
	{
		/// <summary>
		/// Se entiende por Descripción Entera al conjunto de las líneas de Descripción que componen la
		/// descripción de un artículo, en una línea de un albarán.
		/// </summary>
		/// <param name="iNumeroAlbaran">Número de albaran.</param>
		/// <param name="iNumeroLinea">Linea de un albarán.</param>
		/// <param name="objBBDD">Transacción</param>
		/// <returns>Nos devuelve la descripción entera </returns>
		public static string DescripcionEntera(long iNumeroAlbaran,
											   long iNumeroLinea,
											   BBDD objBBDD)
		{
			// variables de descripción total de artículo.
			string sDesTotal = "";
			// Filled by CargarDataTable with one row per description piece.
			DataTable dtbLineasDescripcion = new DataTable();
			// The albarán and line numbers are turned into text with Convert.ToString instead of
			// going through the SQL helper. ORDER BY GLAVDCod fixes the order in which the pieces
			// are joined.
			string sQuery = "SELECT GLAVDDes FROM GAmDArA WHERE GAVEmp = " +
							objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + " AND GAVNro = " +
                            Convert.ToString(iNumeroAlbaran) + " AND GLAVNroL = "+
							Convert.ToString(iNumeroLinea) +" ORDER BY GLAVDCod";
			objBBDD.CargarDataTable(dtbLineasDescripcion,sQuery);
			foreach(DataRow dtrLineaDescripcion in dtbLineasDescripcion.Rows)
			{
				// Pieces are appended with no separator. A DBNull value converts to an empty
				// string and adds nothing. With no matching rows, the result is "".
				sDesTotal += Convert.ToString(dtrLineaDescripcion["GLAVDDes"]);
			}
			return sDesTotal;
		}
    }
    /// <summary>
    /// Each article is keyed by company (EmIBCod) and article code (ArtCod). Overloads without a
    /// company argument use the session company.
    /// </summary>
    public class GArticul
    {
        public static void Construir1(BBDD objTransaccion)
        {
            string sQuery = "";
            string sActualizar = "";
            SQL objSQL = objTransaccion.SQL;
            try
            {
				// Access, the Oracle variants and SQL Server all receive the same statements in
				// this method.
				if(objTransaccion.IsAccess())
				{
					// The column must be added before the UPDATE below can fill it, so the two
					// statements run in this order. If the column already exists, the ALTER fails;
					// the error is logged and rethrown, and the UPDATE is not executed.
					sQuery = "ALTER TABLE GARTICUL ADD ArtEst CHAR(15)";
					// Every existing article is marked 'Activo', the same value that Insert writes
					// for new articles.
					sActualizar = "UPDATE GARTICUL SET ArtEst = 'Activo'";
				}
				else if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
				{
					sQuery = "ALTER TABLE GARTICUL ADD ArtEst CHAR(15)";
					sActualizar = "UPDATE GARTICUL SET ArtEst = 'Activo'";
				}
				else if(objTransaccion.IsSqlServer())
				{
					sQuery = "ALTER TABLE GARTICUL ADD ArtEst CHAR(15)";
					sActualizar = "UPDATE GARTICUL SET ArtEst = 'Activo'";
				}
                objTransaccion.ExecuteNonQuery(sQuery);
                objTransaccion.ExecuteNonQuery(sActualizar);
			}
            catch (System.Exception ex)
            {
                // The log entry records only which table was being changed, not the statement
                // text.
                string[] aDatosError = { "Error al modificar la tabla GARTICUL" };
                Log.LogException(ex, aDatosError);
                throw ex;
            }
		}
        public static void Construir2(BBDD objBBDD)
        {
            try
            {
                SQL objSQL;
                objSQL = objBBDD.SQL;
                // Statements in this array run in order inside the caller's transaction. The first
                // one that fails stops the rest, and the error is logged and rethrown.
                string[] saQuerys = {"ALTER TABLE GARTICUL ADD ARTPVINT NUMBER(17,3)"};

                foreach (string sQuery in saQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (System.Exception ex)
            {
                // The log entry records only which table was being changed, not the statement
                // text.
                string[] aDatosError = { "Error al actualizar la tabla GARTICUL" };
                Log.LogException(ex, aDatosError);
                throw ex;
            }
        }
        /// <summary>
        /// Función Insert que realiza un INSERT INTO en la tabla GARTICUL,
        /// en la transacción que le pasemos como parámetro.
        /// Tabla GARTICUL: Tabla que contiene la información básica de Artículo.
        /// <list type="table">
        /// <listheader>
        /// <item>
        /// <description>Parámetro</description>
        /// <description>Campo</description>
        /// <description>Entrada</description>
        /// <description>Tipo</description>
        /// <description>Descripción</description>
        /// </item>
        /// </listheader>
        /// <item>
        /// <description>sCodigoEmpresa</description>
        /// <description>EmiBCod</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Código de la empresa.</description>
        /// </item>
        /// <item>
        /// <description>sCodigoArticulo</description>
        /// <description>ArtCod</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Código de articulo.</description>
        /// </item>
        /// <item>
        /// <description>sDescripcion</description>
        /// <description>ArtDes</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Descripción del artículo.</description>
        /// </item>
        /// <item>
        /// <description>decPrecioVenta</description>
        /// <description>ArtPvP</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Precio de venta del artículo.</description>
        /// </item>
        /// <item>
        /// <description>decUnidades</description>
        /// <description>ArtUEnv</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Unidades de Envase.</description>
        /// </item>
        /// <item>
        /// <description>decStockInicial</description>
        /// <description>ArtStIni</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Stock Inicial </description>
        /// </item>
        /// <item>
        /// <description>decStockMinimo</description>
        /// <description>ArtStMin</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Stock Mínimo.</description>
        /// </item>
        /// <item>
        /// <description>decPendienteServir</description>
        /// <description>ArtCPteS</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Pendiente de Servir.</description>
        /// </item>
        /// <item>
        /// <description>decMargenTeorico</description>
        /// <description>ArtMTeo</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Margen Teórico.</description>
        /// </item>
        /// <item>
        /// <description>decMargenReal</description>
        /// <description>ArtMRea</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Margen Real.</description>
        /// </item>
        /// <item>
        /// <description>iDiasVentaStockMinimo</description>
        /// <description>ArtDStIni</description>
        /// <description>Entrada</description>
        /// <description>long</description>
        /// <description>Días de venta por Stock Mínimo.</description>
        /// </item>
        /// <item>
        /// <description>sTipoIva</description>
        /// <description>ArtTIvC</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Tipo de compra Iva.</description>
        /// </item>
        /// <item>
        /// <description>sComision</description>
        /// <description>ArtComSN</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Comisión.</description>
        /// </item>
        /// <item>
        /// <description>sTipoFactura.</description>
        /// <description>ArtTFac</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Tipo de Factura.</description>
        /// </item>
        /// <item>
        /// <description>sCasillero</description>
        /// <description>ArtCasille</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Casillero.</description>
        /// </item>
        /// <item>
        /// <description>iContadorLineasDto</description>
        /// <description>ArtNLDto</description>
        /// <description>Entrada</description>
        /// <description>long</description>
        /// <description>Contador de Líneas de Descuento</description>
        /// </item>
        /// <item>
        /// <description>sCuentaVentas</description>
        /// <description>ArtCtaVta</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Cuenta de Ventas.</description>
        /// </item>
        /// <item>
        /// <description>sCuentaCompras</description>
        /// <description>ArtCtaCom</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Cuenta de Compras.</description>
        /// </item>
        /// <item>
        /// <description>decPesoBruto</description>
        /// <description>ArtPBruto</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Peso Bruto.</description>
        /// </item>
        /// <item>
        /// <description>decPesoNeto</description>
        /// <description>ArtPNeto</description>
        /// <description>Entrada</description>
        /// <description>decimal</description>
        /// <description>Peso Neto.</description>
        /// </item>
        /// <item>
        /// <description>sTipoArticulo</description>
        /// <description>ArtTArti</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Tipo de Artículo.</description>
        /// </item>
        /// <item>
        /// <description>sCodigoFamilia</description>
        /// <description>FamCod</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Código de Familia.</description>
        /// </item>
        /// <item>
        /// <description>sCodigoSubfamilia</description>
        /// <description>FamSCod</description>
        /// <description>Entrada</description>
        /// <description>string</description>
        /// <description>Código de Subfamilia.</description>
        /// </item>
        /// <item>
        /// <description>objTransaccion</description>
        /// <description></description>
        /// <description>Entrada</description>
        /// <description>BBDD</description>
        /// <description>Transacción.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <returns>Nos devuelve el número de registros afectados por la sentencia INSERT.</returns>
        public static long Insert(string sCodigoEmpresa,
            string sCodigoArticulo,
            string sDescripcion,
            decimal decPrecioVenta,
            decimal decUnidades,
            decimal decStockInicial,
            decimal decStockMinimo,
            decimal decPendienteServir,
            decimal decMargenTeorico,
            decimal decMargenReal,
            long iDiasVentaStockMinimo,
            string sTipoIva,
            string sComision,
            string sTipoFactura,
            string sCasillero,
            long iContadorLineasDto,
            string sCuentaVentas,
            string sCuentaCompras,
            decimal decPesoBruto,
            decimal decPesoNeto,
            string sTipoArticulo,
            string sCodigoFamilia,
            string sCodigoSubfamilia,
            BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;
            // ArtEst is always written as 'Activo' and cannot be set by the caller. The ArtEst
            // column must already exist, as added by Construir1. This method has no catch block,
            // so errors reach the caller without being logged here.
            string sQuery = "INSERT INTO GArticul (EmIBCod, ArtCod, ArtDes, ArtPvP, ArtUEnv, " +
                            "ArtStIni, ArtStMin, ArtCPteS, ArtMTeo, ArtMRea, " +
                            "ArtDStIni, ArtTIvC, ArtComSN, ArtTFac, ArtCasille, " +
                            "ArtNLDto, ArtCtaVta, ArtCtaCom, ArtPBruto, ArtPNeto, " +
                            "ArtTArti, FamCod, FamSCod, ArtEst) VALUES (" +
                            objSQL.TratarCadena(sCodigoEmpresa) + "," +
                            objSQL.TratarCadena(sCodigoArticulo) + "," +
                            objSQL.TratarCadena(sDescripcion) + "," +
                            objSQL.TratarNumeroNonQuery(decPrecioVenta) + "," +
                            objSQL.TratarNumeroNonQuery(decUnidades) + "," +
                            objSQL.TratarNumeroNonQuery(decStockInicial) + "," +
                            objSQL.TratarNumeroNonQuery(decStockMinimo) + "," +
                            objSQL.TratarNumeroNonQuery(decPendienteServir) + "," +
                            objSQL.TratarNumeroNonQuery(decMargenTeorico) + "," +
                            objSQL.TratarNumeroNonQuery(decMargenReal) + "," +
                            objSQL.TratarNumeroNonQuery(iDiasVentaStockMinimo) + "," +
                            objSQL.TratarCadena(sTipoIva) + "," +
                            objSQL.TratarCadena(sComision) + "," +
                            objSQL.TratarCadena(sTipoFactura) + "," +
                            objSQL.TratarCadena(sCasillero) + "," +
                            objSQL.TratarNumeroNonQuery(iContadorLineasDto) + "," +
                            objSQL.TratarCadena(sCuentaVentas) + "," +
                            objSQL.TratarCadena(sCuentaCompras) + "," +
                            objSQL.TratarNumeroNonQuery(decPesoBruto) + "," +
                            objSQL.TratarNumeroNonQuery(decPesoNeto) + "," +
                            objSQL.TratarCadena(sTipoArticulo) + "," +
                            objSQL.TratarCadena(sCodigoFamilia) + "," +
                            objSQL.TratarCadena(sCodigoSubfamilia)+ ", 'Activo')";

            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Función Existe que nos devuelve si existe o no un código de Artículo para una empresa determinada.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="sCodigoEmpresa">Código de Empresa</param>
        /// <param name="objBBDD">Transacción.</param>
        /// <returns>Nos devuelve true o false.</returns>
        public static bool Existe(string sCodigoArticulo,
                                  string sCodigoEmpresa,
                                  BBDD objBBDD)
        {
            // SQL que fabrica la cadena de consulta.
            string sQuery = "SELECT COUNT(*) FROM GArticul WHERE" +
                            objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) +
                            "AND" +
                            objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            // realizamos la ejecución sobre la BD. Nos devuelve el número de
            // código de ese tipo en la tabla GArticul.
            if (objBBDD.ExecuteInt64(sQuery) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Función Existe que nos devuelve si existe o no un código de Artículo para cualquier empresa.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objBBDD">Transacción.</param>
        /// <returns>Nos devuelve true o false.</returns>
        public static bool Existe(string sCodigoArticulo,
                                  BBDD objBBDD)
        {
            // SQL que fabrica la cadena de consulta.
            string sQuery = "SELECT COUNT(*) FROM GArticul WHERE" +
                            objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            // realizamos la ejecución sobre la BD. Nos devuelve el número de
            // código de ese tipo en la tabla GArticul.
            if (objBBDD.ExecuteInt64(sQuery) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Función DescripcionArticulo que nos devuelve la descripción de un artículo.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objBBDD">Transacción.</param>
        /// <returns>Nos devuelve la descripción de un artículo.</returns>
        public static string DescripcionArticulo(string sCodigoArticulo,
												 string sCodigoEmpresa,
                                                 BBDD objBBDD)
        {
            string sQuery = "SELECT ArtDes FROM GArticul WHERE" +
                            objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) +
                            "AND" +
                            objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Función DescripcionArticulo que nos devuelve la descripción de un artículo.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objBBDD">Transacción.</param>
        /// <returns>Nos devuelve la descripción de un artículo.</returns>
        public static string DescripcionArticulo(string sCodigoArticulo,
                                                 BBDD objBBDD)
        {
            // Uses the session company.
            return DescripcionArticulo(sCodigoArticulo, DatosUserGeneral.Empresa, objBBDD);
        }
		/// <summary>
		/// Función DescripcionArticulo que nos devuelve la descripción de un artículo 
		/// para dos empresa determinadas.
		/// </summary>
		/// <param name="sCodigoArticulo">Código de artículo.</param>
		/// <param name="sCodigoEmpresa1">Código de empresa 1</param>
		/// <param name="sCodigoEmpresa2">Código de empresa 2</param>
		/// <param name="objBBDD">Transacción.</param>
		/// <returns>Nos devuelve la descripción del artículo, o una cadena vacía si no existe en ambas empresas.</returns>
		public static string DescripcionArticulo(string sCodigoArticulo,
												 string sCodigoEmpresa1,
												 string sCodigoEmpresa2,
												 BBDD objBBDD)
		{
			// The article must exist in both companies. If it does, the description is always
			// taken from the first company. In every other case "" is returned. This costs up to
			// three queries.
			if(Existe(sCodigoArticulo, sCodigoEmpresa1, objBBDD) && 
				Existe(sCodigoArticulo, sCodigoEmpresa2, objBBDD))
			{
				return DescripcionArticulo(sCodigoArticulo, sCodigoEmpresa1, objBBDD);
			}
			return "";
		}

        /// <summary>
        /// Función Precio que nos devuelve el precio de un artículo para una empresa determinada.
        /// </summary>
        /// <param name="sCodigoEmpresa">Código de Empresa</param>
        /// <param name="sCodigoArticulo">Código de Artículo</param>
        /// <param name="objTransaccion">Transacción</param>
        /// <returns>Nos devuelve el precio de un artículo para una empresa determinada.</returns>
        public static decimal Precio(string sCodigoEmpresa,
            string sCodigoArticulo,
            BBDD objTransaccion)
        {
            // The price is read as a decimal from ArtPvP, for the given company and article.
            string sQuery = "SELECT ArtPvP FROM GArticul WHERE" +
                            objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) +
                            "AND" +
                            objTransaccion.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            return objTransaccion.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Función CuentaVentas que nos devuelve la cuenta de Ventas de un Artículo determinado.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la cuenta de Ventas de un artículo.</returns>
        public static string CuentaVentas(string sCodigoArticulo,
                                          string sCodigoEmpresa,
                                          BBDD objTransaccion)
        {
            string sQuery = "SELECT ArtCtaVta FROM GArticul WHERE" +
						  objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)+
						  "AND"+
                          objTransaccion.SQL.TratarCadena("ArtCod", sCodigoArticulo);
            return objTransaccion.ExecuteString(sQuery);
        }

        /// <summary>
        /// Función CuentaVentas que nos devuelve la cuenta de Ventas de un Artículo determinado.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la cuenta de Ventas de un artículo.</returns>
        public static string CuentaVentas(string sCodigoArticulo,
                                          BBDD objTransaccion)
        {
            // Uses the session company.
            return CuentaVentas(sCodigoArticulo, DatosUserGeneral.Empresa, objTransaccion);
        }

        /// <summary>
        /// Función CuentaVentas que nos devuelve la cuenta de Ventas de un Artículo determinado.
        /// </summary>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la cuenta de Ventas de un artículo.</returns>
        public static string CuentaVentas(BBDD objTransaccion)
        {
            // The only filter is the session company, so every article of that company matches.
            // The string returned is whatever single value ExecuteString takes from that result.
            string sQuery = "SELECT ArtCtaVta FROM GArticul WHERE"+
                objTransaccion.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa);
            return objTransaccion.ExecuteString(sQuery);
        }

        /// <summary>
        /// Función CuentaCompras que nos devuelve la cuenta de Compras de un Artículo determinado.
        /// </summary>
        /// <param name="sCodigoArticulo">Código de Artículo.</param>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la cuenta de Compras de un artículo.</returns>
        public static string CuentaCompras(string sCodigoArticulo,
                                          string sCodigoEmpresa,
                                          BBDD objTransaccion)
        {
            string sQuery = "SELECT ArtCtaCom FROM GArticul WHERE" +
						  objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)+
						  "AND"+
						  objTransaccion.SQL.TratarCadena("ArtCod", sCodigoArticulo);

            return objTransaccion.ExecuteString(sQuery);
        }
		
		/// <summary>
		/// Función CuentaCompras que nos devuelve la cuenta de Compras de un Artículo determinado.
		/// </summary>
		/// <param name="sCodigoArticulo">Código de Artículo.</param>
		/// <param name="objTransaccion">Transacción.</param>
		/// <returns>Nos devuelve la cuenta de Compras de un artículo.</returns>
		public static string CuentaCompras(string sCodigoArticulo,
										   BBDD objTransaccion)
		{
			// Uses the session company.
			return CuentaCompras(sCodigoArticulo, DatosUserGeneral.Empresa, objTransaccion);
		}


        /// <summary>
        /// Función CuentaCompras que nos devuelve la cuenta de Compras de un Artículo determinado.
        /// </summary>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la cuenta de Compras de un artículo.</returns>
        public static string CuentaCompras(BBDD objTransaccion)
        {
            // The only filter is the session company, so every article of that company matches.
            // The string returned is whatever single value ExecuteString takes from that result.
            string sQuery = "SELECT ArtCtaCom FROM GArticul WHERE"+
                objTransaccion.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa);
            return objTransaccion.ExecuteString(sQuery);
        }
        /// <summary>
        /// Función TipoIva que nos devuelve el Tipo de Iva del Artículo.
        /// </summary>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve el Tipo de Iva.</returns>
        public static string TipoIva(BBDD objTransaccion)
        {
            // The only filter is the session company, so every article of that company matches.
            // The string returned is whatever single value ExecuteString takes from that result.
            string sQuery = "SELECT ArtTIvC FROM GArticul WHERE" +
                objTransaccion.SQL.TratarCadena("EmIBCod", DatosUserGeneral.Empresa);
            return objTransaccion.ExecuteString(sQuery);
        }

        /// <summary>
        /// Función Familia que nos devuelve la familia de un determinado artículo.
        /// </summary>
        /// <param name="objTransaccion">Transacción.</param>
        /// <returns>Nos devuelve la familia de un artículo.</returns>
        public static string Familia(string sCodigoArticulo, 
			                         string sCodigoEmpresa,
			                         BBDD objTransaccion)
        {
            string sQuery = "SELECT FamCod FROM GArticul WHERE" +
						    objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)+
						    "AND"+
						    objTransaccion.SQL.TratarCadena("ArtCod", sCodigoArticulo);

            return objTransaccion.ExecuteString(sQuery);
        }
		
		/// <summary>
		/// Función Familia que nos devuelve la familia de un Artículo determinado.
		/// </summary>
		/// <param name="sCodigoArticulo">Código de Artículo.</param>
		/// <param name="objTransaccion">Transacción.</param>
		/// <returns>Nos devuelve la familia de un artículo.</returns>
		public static string Familia(string sCodigoArticulo,
									 BBDD objTransaccion)
		{
			// Uses the session company.
			return Familia(sCodigoArticulo, DatosUserGeneral.Empresa, objTransaccion);
		}
        public static string SelectArticulo()
        {
            // Only the query text is returned; nothing is executed and there is no filter. The
            // column order differs from the Insert list (ArtCasille comes after ArtCtaCom), and
            // ArtNLDto is selected twice, so anyone reading the result by position must follow
            // this exact order.
            string sQuery = "SELECT EmiBCod, ArtCod, ArtDes, ArtPvP, " +
                "ArtUEnv, ArtStIni, ArtStMin, ArtCPteS, ArtMTeo, ArtMRea, " +
                "ArtDStIni, ArtTIvC, ArtComSN, ArtTFac, "+
                "ArtNLDto, ArtNLDto, ArtCtaVta, " +
                "ArtCtaCom, ArtCasille, ArtPBruto, ArtPNeto, ArtTArti, FamCod, FamSCod, ArtEst FROM GArticul";
            return sQuery; 
        }
    }
}
