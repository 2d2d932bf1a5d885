/*
 * Data access for the GFACVen1 invoice header table, keyed by company (GEmpFIm), series (GSerFIm)
 * and number (GNroFIm). UpdateEstado and RenumerarFactura write the GEstadoFIm column that
 * Construir1 adds. The query methods either take the company as a parameter or read it from
 * DatosUserGeneral.Empresa, and each builds one SQL string and runs it on the BBDD passed in.
 * TotalFactura reads amounts from GFaVe11 instead, and TotalImporte hands its work entirely to
 * FacturacionAlbaranes.
 */
using System;
using System.Collections;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class GFACVen1
	{
        //Agregar a la tabla el campo GESTADOFIM
        public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL objSQL = objTransaccion.SQL;

            string[] aSQL = 
                {	
					"ALTER TABLE GFACVEN1 ADD GEstadoFIm Varchar2(23)"
				};

            try
            {
                foreach (string sSQL in aSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar GFACVen1");
                throw ex;
            }

        }

		#region Campos

		public static DateTime getFechaFactura(string sSerieFactura, int iNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The company comes from DatosUserGeneral.Empresa, not from a parameter. The number is
			// appended as a bare numeric literal through Convert.ToString, unlike ExisteFactura,
			// which quotes it through TratarCadena.
			string sSQL = "SELECT GFecFIm FROM GFACVen1 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + 
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerieFactura) + " AND GNroFIm = " + Convert.ToString(iNumeroFactura);
			return objBBDD.ExecuteDateTime(sSQL);
		}

		public static DateTime getUltimaFechaFactura(string sSerieFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// MAX over every invoice of the series for the current company gives the latest
			// invoice date. With no rows, MAX yields SQL NULL, and how that maps to a DateTime is
			// left to ExecuteDateTime.
			string sSQL = "SELECT MAX(GFecFIm) FROM GFACVen1 WHERE GEmpFIm = " +
				objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + " AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerieFactura);
			return objBBDD.ExecuteDateTime(sSQL);
		}

		public static System.Collections.ArrayList getClientesEnRangoDeFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			System.Collections.ArrayList aClientes = new System.Collections.ArrayList();
			System.Data.DataTable dt = new System.Data.DataTable();
			// Both bounds are inclusive, so a range from 10 to 12 selects invoices 10, 11 and 12.
			// One client code is added per invoice row, so a client with three invoices in the
			// range appears three times, in whatever order the rows come back.
			string sSQL = "SELECT GCliFIm FROM GFACVen1 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) +
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) +
				" AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);
			objBBDD.CargarDataTable(dt, sSQL);
			foreach (DataRow Row in dt.Rows)
			{
				// Convert.ToInt64 throws on a DBNull value, so every selected row needs a non-null
				// GCliFIm.
				aClientes.Add(Convert.ToInt64(Row["GCliFIm"]));
			}
			return aClientes;
		}

		public static System.Collections.ArrayList getFormasDePagoEnRangoDeFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			System.Collections.ArrayList aFormasDePago = new System.Collections.ArrayList();
			System.Data.DataTable dt = new System.Data.DataTable();
			// Uses the same inclusive range and per-row repetition as
			// getClientesEnRangoDeFacturas, but collects the GCFPFIm values as strings.
			string sSQL = "SELECT GCFPFIm FROM GFACVen1 WHERE GEmpFIm = " + objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) +
				" AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) +
				" AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);
			objBBDD.CargarDataTable(dt, sSQL);
			foreach (DataRow Row in dt.Rows)
			{
				// Convert.ToString turns a DBNull into an empty string instead of failing.
				aFormasDePago.Add(Convert.ToString(Row["GCFPFIm"]));
			}
			return aFormasDePago;
		}

        /// <summary>
        /// Total de la factura
        /// </summary>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal TotalFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Adds the four amount columns within each GFaVe11 row, then sums across the invoice's
            // rows. For example, a row holding 100, 21, 0 and 0 plus a row holding 50, 10.5, 0 and
            // 0 give 181.5. In SQL, a NULL in any of the four columns makes that row's sum NULL,
            // and SUM skips it. Trim is called on all three keys, so none may be null, and padded
            // codes still match.
            string sSQL = "select sum(GBasIim + GImpIIm + GImRIIm + GImIIIm) as TotalFactura from GFaVe11 where GEmpFIm = " + objBBDD.SQL.TratarCadena(sCodigoEmpresa.Trim())
                           + " AND GSerFIm  = " + objBBDD.SQL.TratarCadena(sSerieDoc.Trim())
                           + " AND GNroFIm  = " + objBBDD.SQL.TratarCadena(sNumDoc.Trim());

            decimal Total = objBBDD.ExecuteDecimal(sSQL);

            return Total;
        }
        /// <summary>
        /// Comprueba si existe una factura.
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool ExisteFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Only a count of exactly zero gives false; any positive count, including several rows
            // with the same key, gives true.
            string sSQL = "Select count(*) from GFACVEN1 where gempfim = " + objBBDD.SQL.TratarCadena(sCodigoEmpresa)
                           + " AND GSERFIM = " + objBBDD.SQL.TratarCadena(sSerieDoc)
                           + " AND GNROFIM = " + objBBDD.SQL.TratarCadena(sNumDoc);
            long iExiste = 0;
            iExiste = objBBDD.ExecuteInt64(sSQL);

            if (iExiste == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Metodo para borrar la cabecera de una factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Deletes only the header row. The GFAVE1, GFAVE11 and GFACVEN2 rows for the same key
            // are removed by the BorrarFactura methods of those classes. A missing invoice returns
            // false rather than raising an error.
            string sSQL = "DELETE from GFACVEN1 where gempfim = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " AND GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " AND GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
                return true;

            return false;
        }

        public static int UpdateEstado(string sEstado, string sCodigoEmpresa, string sSerieDoc, string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Returns the number of rows updated, which is 0 when no header matches the key; the
            // state text is stored as passed in.
            string sSQL = "UPDATE GFACVEN1 "
                           + "SET GESTADOFIM = " + objTransaccion.SQL.TratarCadena(sEstado)
                           + " WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        public static int RenumerarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie,
                                           string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // One statement moves the header to the new series and number and sets GESTADOFIM to
            // EstadosFacturas.PendienteDeReimprimir. GFAVe1, GFAVe11 and GFacVen2 each have a
            // matching Renumerar for their own rows under this key.
            string sSQL = "UPDATE GFACVEN1 "
                           + "SET GSERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", GNROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum)
                           + ", GESTADOFIM = " + objTransaccion.SQL.TratarCadena(Zalvovex.TiposDatos.GEnumerados.EstadosFacturas.PendienteDeReimprimir)
                           + " WHERE GEMPFIM = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)
                           + " and GSERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                           + " and GNROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// Datos de una factura para generacion de albaranes
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieFac"></param>
        /// <param name="iNumFac"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static System.Data.DataTable DatosAlbaran(string sCodigoEmpresa, string sSerieFac, long iNumFac, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The long number is converted to text and quoted through TratarCadena, unlike
            // getFechaFactura, which appends it unquoted. The table holds one row per matching
            // header and is empty when none matches.
            string sSQL = "Select GCliFIm, GFecFIm, GRefFIm, GDtoFIm, GDIRCFIM, GCFPFIm, GMONFIM From GFACVen1 Where GEmpFIm = "
                            + objBBDD.SQL.TratarCadena(sCodigoEmpresa) + " And GSerFIm = " + objBBDD.SQL.TratarCadena(sSerieFac)
                            + " And GNroFIm = " + objBBDD.SQL.TratarCadena(Convert.ToString(iNumFac));
            System.Data.DataTable dtDatosAlbaran = new System.Data.DataTable();
            objBBDD.CargarDataTable(dtDatosAlbaran, sSQL);
            return dtDatosAlbaran;
        }

		/// <summary>
		/// Calcula el precio total de la factura
		/// </summary>
		/// <param name="sCodEmpresa"></param>
		/// <param name="sSerie"></param>
		/// <param name="iNumeroFac"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static decimal TotalImporte(string sCodEmpresa, string sSerie, long iNumeroFac, Zalvovex.BasesDatos.BBDD objBBDD)
		{
            // No query runs here; the result is whatever FacturacionAlbaranes.TotalImporte
            // computes for the same four arguments.
            return ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.TotalImporte(sCodEmpresa, sSerie, iNumeroFac, objBBDD);
		}


		#endregion
	}
}
