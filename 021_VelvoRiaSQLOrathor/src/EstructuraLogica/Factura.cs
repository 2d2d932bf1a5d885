/*
 * Reads and writes invoice data through SQL strings built here and run on a BBDD object that the
 * caller passes in. One group of methods checks and deletes supplier invoices, either the kind
 * tied to delivery notes (facalb tables) or the purchase kind (cosfaoc tables). Deletion always
 * goes through Borrar, which runs Existe, IsIvaDeclarado, IsContabilizada and the CarPago checks
 * in that order, and only then calls BorrarRegistros. A second group turns a prepared DataSet
 * (FacturaCab, DesgloseIVA, Vencimientos, FacturaLin) into sales invoice rows in GFacVen1,
 * GFaVe11, GFaVe1 and GFacVen2 inside one transaction, and writes the formatted number back into
 * the DataSet rows. The sales and delegation methods take the company from
 * DatosUserGeneral.Empresa, while the deletion methods take it as a parameter.
 */
using System;
using System.Data;
using System.Collections;
using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
	/// <summary>
	/// Has no instance state and every member is static, so each call supplies its own BBDD. The
	/// deletion methods never open or close a transaction themselves; that is left to whoever owns
	/// objTransaccion.
	/// </summary>
	public class Factura
	{
		/// <summary>
		/// Duplica las comillas simples de un valor que se incluye entre comillas en una sentencia SQL
		/// </summary>
		private static string TratarComillas(string sValor)
		{
			// Doubling each single quote keeps a value inside its quoted SQL literal, so O'Neil
			// becomes O''Neil. A null value is passed on as null, and string concatenation then
			// puts empty text between the quotes.
			return sValor == null ? null : sValor.Replace("'", "''");
		}

		/// <summary>
		///Devuelve las delegaciones de cliente en las que hay facturas comprendidas en el rango de facturación dado
		/// </summary>
		public static ArrayList getDelegacionesClienteEnRangoDeFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura ,BBDD objBBDD)
		{
			// Filled in row order and returned even when no invoice matches, so callers get an
			// empty list rather than null.
			ArrayList objArrayListDelegacionesClienteEnRangoDeFacturas = new ArrayList();
			DataTable objDataTable = new DataTable();
			// The join pairs each delivery note header in GAVCab with its invoice link in GFacVen2
			// on company and note number. DISTINCT makes each delegation code appear once even
			// when several notes share it. The range is inclusive: 10 to 12 covers invoices 10, 11
			// and 12, and a start above the end yields no rows.
			string sCadenaSQL = "SELECT DISTINCT GAVDelE FROM "
				+ " (GAVCab INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro)"
				+ " WHERE GEmpFIm = '" + TratarComillas(DatosUserGeneral.Empresa) + "'"
				+ " AND GSerFIm = '" + TratarComillas(sSerie) + "'"
				+ " AND GFacVen2.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura)
				+ " AND GFacVen2.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);
			
			// CargarDataTable fills the new table from the query, and each row then adds one
			// string to the result.
			objBBDD.CargarDataTable(objDataTable,sCadenaSQL);
			foreach (DataRow objDatarowTemp in objDataTable.Rows)
			{
				objArrayListDelegacionesClienteEnRangoDeFacturas.Add(Convert.ToString(objDatarowTemp["GAVDelE"]));
			}
			return objArrayListDelegacionesClienteEnRangoDeFacturas;
		}

		/// <summary>
		///Devuelve las delegaciones de empresa en las que hay facturas comprendidas en el rango de facturación dado
		/// </summary>
		public static ArrayList getDelegacionesEmpresaEnRangoDeFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura ,BBDD objBBDD)
		{
			// Built the same way as the client list and filled from the same join and filters, but
			// from the GAVDelC column.
			ArrayList objArrayListDelegacionesEmpresaEnRangoDeFacturas = new ArrayList();
			DataTable objDataTable = new DataTable();
			string sCadenaSQL = "SELECT DISTINCT GAVDelC FROM "
				+ " (GAVCab INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro)"
				+ " WHERE GEmpFIm = '" + TratarComillas(DatosUserGeneral.Empresa) + "'"
				+ " AND GSerFIm = '" + TratarComillas(sSerie) + "'"
				+ " AND GFacVen2.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura)
				+ " AND GFacVen2.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);
			
			// One string per distinct GAVDelC value, in the order the database returns them.
			objBBDD.CargarDataTable(objDataTable,sCadenaSQL);
			foreach (DataRow objDatarowTemp in objDataTable.Rows)
			{
				objArrayListDelegacionesEmpresaEnRangoDeFacturas.Add(Convert.ToString(objDatarowTemp["GAVDelC"]));
			}
			return objArrayListDelegacionesEmpresaEnRangoDeFacturas;
		}


		/// <summary>
		/// Indica si el IVA se a liquidado hasta la fecha de la fecha recibida
		/// </summary>
		public static bool IsIvaDeclarado(string sCodigoEmpresa, string sEjercicio, DateTime dFecha, BBDD objBBDD)
		{
			// Counts DeIVAIRP declaration rows for the company whose date is on or after dFecha,
			// with the exercise worked out from dFecha through Ejercicio.GetEjercicio. For
			// example, a declaration dated 31 March makes an invoice dated 15 March report true,
			// because 31 March >= 15 March.
			string sSQL = "select count(*) as Declarado " +
				"  from DeIVAIRP " +
				" where DeEmp = " + "'" + TratarComillas(sCodigoEmpresa) + "'" + 
				"  and DeEje = " + "'" + TratarComillas(Ejercicio.GetEjercicio(sCodigoEmpresa, dFecha, objBBDD)) + "'" + 
				"  and DeFec >= " + objBBDD.SQL.TratarFecha(dFecha);
			int iDeclarado = objBBDD.ExecuteInt(sSQL);
			// Any count above zero means a declaration already covers the date.
			if (iDeclarado > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Counts rows of kind 'F' that match company, supplier, invoice number and invoice date.
		/// bFacturaDeAlbaran selects facalb and its F-prefixed columns when true, or cosfaoc and
		/// its FCG-prefixed columns when false. Returns true when at least one row matches.
		/// </summary>
		public static bool Existe(
			bool bFacturaDeAlbaran, 
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objBBDD)
		{
			string sSQL;

			if (bFacturaDeAlbaran)
			{
				sSQL = "Select count(*) as existe" 
					+ " from facalb "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' " 
					+ " and FCAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			else
			{
				sSQL = "Select count(*) as existe" 
					+ " from cosfaoc "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' " 
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FCGNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FCGFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			// ExecuteInt returns the count(*) value, so duplicates also give true.
			if (objBBDD.ExecuteInt(sSQL) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the posting date column (FFecC for facalb, FCGFecC for cosfaoc) of the same row
		/// that Existe counts. A date that IsNulo reports as null means the invoice has not been
		/// posted.
		/// </summary>
		public static bool IsContabilizada(
			bool bFacturaDeAlbaran, 
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objBBDD)
		{
			string sSQL;
			
			if (bFacturaDeAlbaran)
			{
				sSQL = "Select FFecC from facalb "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' "
					+ " and FCAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			else
			{
				sSQL = "Select FCGFecC from cosfaoc "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' "
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FCGNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FCGFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			DateTime objDateTimeFechaContabilizacion = objBBDD.ExecuteDateTime(sSQL);

			// The type argument tells IsNulo to judge the returned value as a DateTime.
			if (objBBDD.IsNulo(objDateTimeFechaContabilizacion, System.Type.GetType("System.DateTime")))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Runs the same lookup as IsContabilizada but returns the date itself, unchecked.
		/// BorrarRegistros uses it to find the exercise in which the accounting entry was posted.
		/// </summary>
		public static DateTime GetFechaContabilizacion(
			bool bFacturaDeAlbaran, 
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objBBDD)
		{
			string sSQL;
			
			if (bFacturaDeAlbaran)
			{
				sSQL = "Select FFecC from facalb "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "'"
					+ " and FCAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			else
			{
				sSQL = "Select FCGFecC from cosfaoc "
					+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' "
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor) 
					+ " and FCGNro = '" + TratarComillas(sNumeroFactura) + "' " 
					+ "  and FCGFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaFactura);
			}
			return objBBDD.ExecuteDateTime(sSQL);
		}

		/// <summary>
		/// Returns CPNrotal from the CarPago row of this invoice. In this class it only supplies
		/// the note number shown in Borrar's error message.
		/// </summary>
		public static string GetPagareAsociado(
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objTransaccion)
		{
			string sSQL;
			sSQL = "Select CPNrotal from CarPago "
				+ " where EmIBCod = '" + TratarComillas(sCodigoEmpresa) + "' "
				+ " and CPPro = " + Convert.ToString(iCodigoProveedor) 
				+ " and CPFacNro = '" + TratarComillas(sNumeroFactura) + "' " 
				+ "  and CPFacFec = " + objTransaccion.SQL.TratarFecha(objDateTimeFechaFactura);

			return objTransaccion.ExecuteString(sSQL);
		}

		/// <summary>
		/// Entry point for invoices from delivery notes; passing true makes every check and delete
		/// use the facalb tables.
		/// </summary>
		public static void BorrarFacturaDeAlbaranes(
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objTransaccion)
		{
			Borrar(
				true, 
				sCodigoEmpresa, 
				sNumeroFactura, 
				iCodigoProveedor, 
				objDateTimeFechaFactura,
				objTransaccion);
		}

		/// <summary>
		/// Entry point for purchase invoices; passing false makes every check and delete use the
		/// cosfaoc tables.
		/// </summary>
		public static void BorrarFacturaDeCompras(
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objTransaccion)
		{
			Borrar(
				false, 
				sCodigoEmpresa, 
				sNumeroFactura, 
				iCodigoProveedor, 
				objDateTimeFechaFactura,
				objTransaccion);
		}

		/// <summary>
		/// Works as a gate: the first rule that fails throws ZalvovexExceptionOld and nothing is
		/// deleted, and BorrarRegistros runs only when all rules pass.
		/// </summary>
		private static void Borrar(
			bool bFacturaDeAlbaran, 
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objTransaccion)
		{
	        
			// chequear existencia
			if (!Existe(bFacturaDeAlbaran,sCodigoEmpresa,sNumeroFactura,iCodigoProveedor,objDateTimeFechaFactura,objTransaccion))
			{
				// A missing invoice stops here, before any IVA or portfolio query runs.
				throw new ZalvovexExceptionOld("La factura a borrar no existe en la base de datos",ZalvovexExceptionOld.TypeException.ZalvovexException);
			}
    
			// Obtener el ejercicio de la fecha de la factura
			string sEjercicioFacturaActual = Ejercicio.GetEjercicio(sCodigoEmpresa, objDateTimeFechaFactura, objTransaccion);
       
			// Comprobar liquidacion de ivas
			if (Factura.IsIvaDeclarado (sCodigoEmpresa, sEjercicioFacturaActual, objDateTimeFechaFactura,objTransaccion))
			{
				// Once IVA is declared on or after the invoice date, deletion is refused whether
				// or not the invoice was posted. The two messages only tell those cases apart.
				if (IsContabilizada(bFacturaDeAlbaran,sCodigoEmpresa,sNumeroFactura,iCodigoProveedor,objDateTimeFechaFactura,objTransaccion))
				{
					throw new ZalvovexExceptionOld("Factura contabilizada en un período de IVA liquidado",ZalvovexExceptionOld.TypeException.ZalvovexException);
				}
				else
				{
					throw new ZalvovexExceptionOld("Factura no contabilizada con período de IVA liquidado",ZalvovexExceptionOld.TypeException.ZalvovexException);
				}
			}
			
			long iFila;
			// Unposted invoices go straight to BorrarRegistros without any CarPago check.
			if (!IsContabilizada(bFacturaDeAlbaran,sCodigoEmpresa,sNumeroFactura,iCodigoProveedor,objDateTimeFechaFactura,objTransaccion))
			{
				// Si no existe la factura en la tabla de asientos, borramos los datos independientemente del ejercicio digitado
				try
				{
					BorrarRegistros(
						bFacturaDeAlbaran,
						sCodigoEmpresa, 
						sNumeroFactura, 
						iCodigoProveedor, 
						objDateTimeFechaFactura,
						objTransaccion);
				}
				catch (Exception objException)
				{
					// Passes the exception on unchanged in content to the caller.
					throw objException;
				}
			}
			else
			{
				// La factura está contabilizada
				// Chequeando estado en cartera
				string sSQL = "select count(*) as Asociados  " + 
					"  from CarPago  " + 
					" where EmIBCod = " + "'" + TratarComillas(sCodigoEmpresa) + "'" + 
					"  and CPPro =  " + Convert.ToString(iCodigoProveedor) + 
					" and CPFacNro = " + "'" + TratarComillas(sNumeroFactura) + "'" + 
					"  and CPFacFec = " + objTransaccion.SQL.TratarFecha(objDateTimeFechaFactura);
				
				string sSQLCondiciones;
				// Counts rows whose acceptance date is later than the value TratarFecha renders
				// for null. Any such row blocks deletion with the accepted-effects message.
				sSQLCondiciones = " and CPFecAcep > " + objTransaccion.SQL.TratarFecha(null);
				iFila = objTransaccion.ExecuteInt(sSQL + sSQLCondiciones);
				if (iFila > 0)
				{
					throw new ZalvovexExceptionOld("No se puede borrar la factura, por estar en tratamiento la Cartera de Pagos, tiene efectos aceptados",ZalvovexExceptionOld.TypeException.ZalvovexException);
				}
				// The same test on the payment date. The checks run in the order accepted, paid,
				// promissory note, transfer, and the first positive count decides the message.
				sSQLCondiciones = " and CPFecPag > " + objTransaccion.SQL.TratarFecha(null);
				iFila = objTransaccion.ExecuteInt(sSQL + sSQLCondiciones);
				if (iFila > 0)
				{
					throw new ZalvovexExceptionOld("No se puede borrar la factura, por estar en tratamiento la Cartera de Pagos, tiene efectos pagados",ZalvovexExceptionOld.TypeException.ZalvovexException);
				}
				// A non-blank CPNrotal, a non-blank CPEmpDCP or a positive CPNroDCP blocks
				// deletion. The message then appends the CPNrotal value read by GetPagareAsociado.
				sSQLCondiciones = " and (CPNrotal <> ' ' or CPEmpDCP <> ' ' or CPNroDCP > 0)";
				iFila = objTransaccion.ExecuteInt(sSQL + sSQLCondiciones);
				if (iFila > 0)
				{
					throw new ZalvovexExceptionOld("No se puede borrar la factura, por estar en tratamiento la Cartera de Pagos, tiene emitido un Pagaré Nº" + GetPagareAsociado(sCodigoEmpresa, sNumeroFactura, iCodigoProveedor, objDateTimeFechaFactura, objTransaccion),ZalvovexExceptionOld.TypeException.ZalvovexException);					
				}
				// A positive transfer order number also blocks deletion.
				sSQLCondiciones = " and CPNroTra > 0 ";
				iFila = objTransaccion.ExecuteInt(sSQL + sSQLCondiciones);
				if (iFila > 0)
				{
					throw new ZalvovexExceptionOld("No se puede borrar la factura, por estar en tratamiento la Cartera de Pagos, tiene dada una orden de transferencia",ZalvovexExceptionOld.TypeException.ZalvovexException);
				}
            
				try
				{
					// Reached only when none of the four portfolio checks threw.
					BorrarRegistros(
						bFacturaDeAlbaran,
						sCodigoEmpresa, 
						sNumeroFactura, 
						iCodigoProveedor, 
						objDateTimeFechaFactura,
						objTransaccion);
				}
				catch (Exception objException)
				{
					throw objException;
				}
			}
		}

		/// <summary>
		/// Reads every value it needs before deleting anything, because the posting checks query
		/// the very invoice row that this method removes at its end.
		/// </summary>
		private static void BorrarRegistros(
			bool bFacturaDeAlbaran, 
			string sCodigoEmpresa, 
			string sNumeroFactura, 
			long iCodigoProveedor, 
			DateTime objDateTimeFechaFactura,
			BBDD objTransaccion)
		{
			// Computed up front: once the facalb or cosfaoc row is gone, this lookup would no
			// longer find the invoice.
			bool bFacturaContabilizada			= IsContabilizada(bFacturaDeAlbaran,sCodigoEmpresa,sNumeroFactura,iCodigoProveedor,objDateTimeFechaFactura,objTransaccion);
			string sFechaFacturaSQL				= Convert.ToString(objTransaccion.SQL.TratarFecha(objDateTimeFechaFactura));
			string sEjercicioFactura			= Ejercicio.GetEjercicio(sCodigoEmpresa, objDateTimeFechaFactura, objTransaccion);
 			// Chooses between the + with Cstr concatenation form and the || form in the delivery
 			// note update below.
 			bool bIsAccess						= objTransaccion.IsAccess();
			string sEmpresaSQL					= TratarComillas(sCodigoEmpresa);
			string sNumeroFacturaSQL			= TratarComillas(sNumeroFactura);
			
			// Teóricamente el asiento se contabiliza en el mismo ejercicio que la factura.
			// Sin embargo recuperamos el ejercicio de contabilización, para mayor seguridad
			DateTime objDateTimeFechaContabilizacion	= GetFechaContabilizacion(bFacturaDeAlbaran, sCodigoEmpresa, sNumeroFactura, iCodigoProveedor, objDateTimeFechaFactura,objTransaccion);
			// The exercise of the posting date, not of the invoice date, filters the movimien and
			// asientos deletes.
			string sEjercicioDeContabilizacion	= Ejercicio.GetEjercicio(sCodigoEmpresa, objDateTimeFechaContabilizacion,objTransaccion);

			try
			{
				string sSQL;

				// Only posted invoices have accounting rows to remove. The CarPago, RetaIva,
				// RecFaCG1, RecFaCG2 and RetFras deletes after this block run in both cases.
				if (bFacturaContabilizada)
				{
					// borrado del asiento
					sSQL = "delete from movimien "
						+ " where AsiEmp = '" + sEmpresaSQL + "' "
						+ " and AsiEje = '" + TratarComillas(sEjercicioDeContabilizacion) + "' "
						+ " and AsiNro in "
						+ " (Select FSAsi from facsop "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FSFec = " + sFechaFacturaSQL 
						+ " and FSNro = '" + sNumeroFacturaSQL + "' " 
						+ " and FSPro = " + Convert.ToString(iCodigoProveedor)
						+ " )";
					// Must run while the facsop row still exists, because the AsiNro subquery
					// finds the entry number FSAsi through facsop.
					objTransaccion.ExecuteNonQuery(sSQL);

					sSQL = "delete from asientos "
						+ " where AsiEmp = '" + sEmpresaSQL + "' "
						+ " and AsiEje = '" + TratarComillas(sEjercicioDeContabilizacion) + "' "
						+ " and AsiNro in "
						+ " (Select FSAsi from facsop "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FSFec = " + sFechaFacturaSQL 
						+ " and FSNro = '" + sNumeroFacturaSQL + "' " 
						+ " and FSPro = " + Convert.ToString(iCodigoProveedor)
						+ " )";
					// Entry headers go after their movimien lines, matched through the same facsop
					// lookup.
					objTransaccion.ExecuteNonQuery(sSQL);
	        
					// IVAS
					sSQL = "delete from IVASop "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FSFec = " + sFechaFacturaSQL 
						+ " and FSOrden in " 
						+ " (select fc.FSOrden from FacSop fc "
						+ " where fc.EmIBCod = '" + sEmpresaSQL + "' "
						+ " and fc.FSFec = " + sFechaFacturaSQL 
						+ " and fc.FSNro = '" + sNumeroFacturaSQL + "' " 
						+ " and fc.FSPro = " + Convert.ToString(iCodigoProveedor) + " ) ";
					// IVASop rows are matched by FSOrden taken from FacSop, so this also needs the
					// FacSop row to be present.
					objTransaccion.ExecuteNonQuery(sSQL);
	    
					// facop
					sSQL = "delete from FacSop "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FSFec = " + sFechaFacturaSQL 
						+ " and FSNro = '" + sNumeroFacturaSQL + "' " 
						+ " and FSPro = " + Convert.ToString(iCodigoProveedor);
					// FacSop goes last in this block because the three deletes above locate their
					// rows through it.
					objTransaccion.ExecuteNonQuery(sSQL);
				}
     
				sSQL = "delete from CarPago "
					+ " where EmIBCod = '" + sEmpresaSQL + "' "
					+ " and CPPro = " + Convert.ToString(iCodigoProveedor)
					+ " and CPFacNro = '" + sNumeroFacturaSQL + "' " 
					+ " and CPFacFec = " + sFechaFacturaSQL;
				// In the posted case Borrar has already checked that no row here is accepted,
				// paid, tied to a note or tied to a transfer.
				objTransaccion.ExecuteNonQuery(sSQL);

				sSQL = "delete from RetaIva "
					+ " where EmIBCod = '" + sEmpresaSQL + "' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
					+ " and RetNroF = '" + sNumeroFacturaSQL + "' " 
					+ " and RetFecF = " + sFechaFacturaSQL;
				// Retention rows are keyed by supplier, invoice number and invoice date.
				objTransaccion.ExecuteNonQuery(sSQL);

				// GCG
				sSQL = "delete from RecFaCG1 "
					+ " where EmIBCod = '" + sEmpresaSQL + "' "
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
					+ " and FCGNro = '" + sNumeroFacturaSQL + "' " 
					+ " and FCGFec = " + sFechaFacturaSQL;
				// RecFaCG1, RecFaCG2 and RetFras are filtered on FCGAlbFac = 'F' and the FCG
				// columns for both invoice kinds.
				objTransaccion.ExecuteNonQuery(sSQL);

				sSQL = "delete from RecFaCG2 "
					+ " where EmIBCod = '" + sEmpresaSQL + "' "
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
					+ " and FCGNro = '" + sNumeroFacturaSQL + "' " 
					+ " and FCGFec = " + sFechaFacturaSQL;
				objTransaccion.ExecuteNonQuery(sSQL);

				sSQL = "delete from RetFras "
					+ " where EmIBCod = '" + sEmpresaSQL + "' "
					+ " and FCGAlbFac = 'F' "
					+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
					+ " and FCGNro = '" + sNumeroFacturaSQL + "' " 
					+ " and FCGFec = " + sFechaFacturaSQL;
				objTransaccion.ExecuteNonQuery(sSQL);


				// The flag decides which document tables are cleared: facalb1/facalb for delivery
				// note invoices, cosfaol/cosfaoc for purchases.
				if (bFacturaDeAlbaran)
				{
					// albaranes
					if (bIsAccess)
					{
						// Finds cosfaoc delivery note rows ('A', FCGMarca 1) whose number, company
						// and date, joined into one string, equal the same three values joined
						// from a facalb1 line of this invoice. Matched rows get FCGMarca 0,
						// FCGImpI 0 and the date from NuloFecha. Only the way the string is joined
						// differs between the two branches.
						sSQL = "update cosfaoc c "
							+ " set FCGMarca = 0, FCGImpI = 0, FCGFecC ="
							+ objTransaccion.SQL.TratarFecha(objTransaccion.SQL.NuloFecha()) 
							+ " where c.fcgalbfac = 'A' "
							+ " and FCGMarca = 1 "
							+ " and c.FCGNro + c.emibcod + Cstr(c.FCGFec) in "
							+ " (select f.FLnro + f.emibcod + Cstr(f.FlFec) from facalb1 f "
							+ " where EmIBCod = '" + sEmpresaSQL + "' "
							+ " and FCAlbFac = 'F' "
							+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
							+ " and FNro  = '" + sNumeroFacturaSQL + "' "
							+ " and FFec  = " + sFechaFacturaSQL + ")";
					}
					else
					{
						sSQL = "update cosfaoc c "
							+ " set FCGMarca = 0, FCGImpI = 0, FCGFecC ="
							+ objTransaccion.SQL.TratarFecha(objTransaccion.SQL.NuloFecha()) 
							+ " where c.fcgalbfac = 'A' "
							+ " and FCGMarca = 1 "
							+ " and c.FCGNro || c.emibcod || c.FCGFec in "
							+ " (select f.FLnro || f.emibcod || f.FlFec from facalb1 f "
							+ " where EmIBCod = '" + sEmpresaSQL + "' "
							+ " and FCAlbFac = 'F' "
							+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
							+ " and FNro  = '" + sNumeroFacturaSQL + "' "
							+ " and FFec  = " + sFechaFacturaSQL + ")";
					}
					// Runs before FacAlb1 is deleted, because its subquery reads the invoice lines
					// from FacAlb1.
					objTransaccion.ExecuteNonQuery(sSQL);
    				
					sSQL = "delete from FacAlb1 "
							+ " where EmIBCod = '" + sEmpresaSQL + "' "
							+ " and FCAlbFac = 'F' "
							+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
							+ " and FNro  = '" + sNumeroFacturaSQL + "' "
							+ " and FFec  = " + sFechaFacturaSQL;
					// Lines are removed before the FacAlb header row.
					objTransaccion.ExecuteNonQuery(sSQL);
        
					sSQL = "delete from FacAlb "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FCAlbFac = 'F' "
						+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
						+ " and FNro = '" + sNumeroFacturaSQL + "' " 
						+ " and FFec = " + sFechaFacturaSQL;
					objTransaccion.ExecuteNonQuery(sSQL);
				}
				else
				{
					// compras
					sSQL = "delete from Cosfaol "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FCGAlbFac = 'F' "
						+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
						+ " and FCGNro  = '" + sNumeroFacturaSQL + "' "
						+ " and FCGFec  = " + sFechaFacturaSQL;
					// The Cosfaol lines go before the cosfaoc header that Existe and
					// IsContabilizada read.
					objTransaccion.ExecuteNonQuery(sSQL);
        
					sSQL = "delete from cosfaoc "
						+ " where EmIBCod = '" + sEmpresaSQL + "' "
						+ " and FCGAlbFac = 'F' "
						+ " and PrRCod = " + Convert.ToString(iCodigoProveedor)
						+ " and FCGNro = '" + sNumeroFacturaSQL + "' " 
						+ " and FCGFec = " + sFechaFacturaSQL;
					objTransaccion.ExecuteNonQuery(sSQL);
				}
			}
			catch (Exception objException)
			{
				// No rollback is done here; undoing earlier deletes is left to whatever
				// transaction objTransaccion carries.
				throw objException;
			}
		}
		/// <summary>
		/// Mete los datos de la factura previpcompra que se recibe como argumento
		/// </summary>
		public static long FacturarUnaPrevistaAlbaranes(DataSet objDataSetUnaFactura, string sSerie, BBDD objBBDD)
		{
			// Only the first FacturaCab row is read. The DataSet must also hold DesgloseIVA,
			// Vencimientos and FacturaLin tables, each with a NroFactura column that receives the
			// formatted number.
			DataRow objdrFactura = objDataSetUnaFactura.Tables["FacturaCab"].Rows[0];
			string instruccion   = "";
			string instruccion2  = "";
			string instruccion3  = "";
			string instruccion4  = "";
			string instruccion5  = "";
			// When true, the IVA columns of GFaVe11 are filled; when false, the IGIC columns are.
			bool banIvaoIgic = System.Convert.ToBoolean(objdrFactura["IVAoIGIC"]);
			long codigoCliente = System.Convert.ToInt64(objdrFactura["Cliente"]);
			long iNroFactura;
			try
			{
				// Every statement below shares this transaction. Any exception rolls it back and
				// is rethrown.
				objBBDD.beginTransaction();
		
				// Obtengo el número de la factura

				instruccion4 = "SELECT EmGCon FROM EmSerGes ";
				instruccion4 += "WHERE EmIBCod = '" + TratarComillas(DatosUserGeneral.Empresa) + "' AND ";
				instruccion4 += " EmGSer = '" + TratarComillas(sSerie) + "'";
			
				object obNroFactura;
				// EmGCon holds the last number used in the series, and the new number is one more,
				// so 41 gives 42. A missing row or a null counter aborts before anything is
				// written.
				obNroFactura = objBBDD.ExecuteScalar(instruccion4);
				if (obNroFactura != Convert.DBNull && obNroFactura != null)
				{
					iNroFactura = System.Convert.ToInt64(obNroFactura) + 1;
				}
				else
				{
					throw new Exception(" Excepcion en VelvoRia -> GenerarNroFactura\nNo se puede generar una nueva factura en esa serie");
				}

				// Actualizo el contador de la serie

				instruccion2 = "UPDATE EmSerGes";
				instruccion2 += " SET";
				instruccion2 += " EmGCon = " + objBBDD.SQL.TratarNumeroNonQuery(iNroFactura);
				instruccion2 += " WHERE";
				instruccion2 += " EmIBCod = '" + TratarComillas(DatosUserGeneral.Empresa) + "'";
				instruccion2 += " AND EmGSer = '" + TratarComillas(sSerie) + "'";

				instruccion = "INSERT INTO EmSerGes (EmIBCod, EmGSer, EmGCon) VALUES (";
				instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
				instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
				instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ")";

				// ExecuteNonQuery reports affected rows; when the update touches none, the counter
				// row is inserted with the new value.
				if (objBBDD.ExecuteNonQuery(instruccion2) == 0)
				{
					objBBDD.ExecuteNonQuery(instruccion);
				}
				
				// Obtengo el número de la factura
				string sNumeroFactura;
				// The series is trimmed before formatting, so series "A " with number 42 gives
				// "A/42". This string goes only into the DataSet; the tables store series and
				// numeric number in separate columns.
				sNumeroFactura = sSerie.Trim() + "/" + Convert.ToString(iNroFactura);
				
				// Guardo la factura en la tabla GFacVen1

				instruccion = "INSERT INTO GFacVen1 (GEmpFIm, GSerFIm, GNroFIm, GFecFIm, GRefFIm, GCliFIm, ";
				instruccion += "GDtoFim, GDirCFim, GEstFIm, GCFPFIm, GMonFIm, GULtRec) VALUES (";
				instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
				instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
				instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
				// The literal ' ' fills GRefFIm here and GEstFIm further on, and GULtRec starts as
				// '0'.
				instruccion += objBBDD.SQL.TratarFecha(objdrFactura["Fecha"]) + ", ' ', ";
				instruccion += objBBDD.SQL.TratarNumeroNonQuery(codigoCliente) + ", ";
				instruccion += objBBDD.SQL.TratarNumeroNonQuery(objdrFactura["DtoFinanciero"]) + ", ";
				instruccion += objBBDD.SQL.TratarCadena(objdrFactura["DireccionDelegacion"], 10) + ", ' ', ";
				instruccion += objBBDD.SQL.TratarCadena(objdrFactura["FPago"]) + ", ";
				// The currency comes from TeCli.Moneda for the client, not from the DataSet.
				instruccion += objBBDD.SQL.TratarCadena(TeCli.Moneda(codigoCliente, objBBDD)) + ", '0')";
				objBBDD.ExecuteNonQuery(instruccion);
				// The DataSet rows are updated as the inserts go, and a later rollback does not
				// undo these values.
				objdrFactura["NroFactura"] = sNumeroFactura;
				
				// Guardo los desgloses del IVa en la tabla GFaVe11
				foreach (DataRow dr in objDataSetUnaFactura.Tables["DesgloseIVA"].Rows)
				{
					// With IVA, the percentage and amount go to GPorIIm and GImPIIm, and both IGIC
					// columns are 0.
					if (banIvaoIgic == true)
					{
						instruccion = "INSERT INTO GFaVe11 (GEmpFIm, GSerFIm, GNroFIm, GIvaIim, GBasIim, "
							+ "GPorIIm, GImPIIm, GRecIIm, GImRIIm, GIgiIIm, GImIIIm) VALUES (";
						instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(dr["TipoIVA"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["BaseImponible"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeIVA(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorIVA"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeRecargo(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorRecargo"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(0) + ")";
				
						objBBDD.ExecuteNonQuery(instruccion);

					}
					else
					{
						// Without IVA, the IVA columns are 0, the IGIC percentage comes from
						// Ivas.PorcentajeIGI, and ValorIVA is stored as the IGIC amount in
						// GImIIIm. The surcharge columns are filled in both branches.
						instruccion = "INSERT INTO GFaVe11 (GEmpFIm, GSerFIm, GNroFIm, GIvaIim, GBasIim, "
							+ "GPorIIm, GImPIIm, GRecIIm, GImRIIm, GIgiIIm, GImIIIm) VALUES (";
						instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(dr["TipoIVA"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["BaseImponible"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeRecargo(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorRecargo"]) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeIGI(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorIVA"]) + ")";
				
						objBBDD.ExecuteNonQuery(instruccion);
					}

					dr["NroFactura"] = sNumeroFactura;
				}
			
				// Guardo los vencimientos en la tabla GFaVe1
				int i=1;
				foreach (DataRow dr in objDataSetUnaFactura.Tables["Vencimientos"].Rows)
				{
					instruccion = "INSERT INTO GFaVe1 (GEmpFIm, GSerFIm, GNroFIm, GNlinRim, GFVtoRim, GImpRim, "
						+ "GTipRim) VALUES (";
					instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
					instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
					instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
					instruccion += objBBDD.SQL.TratarNumeroNonQuery(i++) + ", ";
					instruccion += objBBDD.SQL.TratarFecha(dr["Fecha"]) + ", ";
					instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["Importe"]) + ", ";
					instruccion += objBBDD.SQL.TratarCadena(FPago.TipoRecibo(Convert.ToString(objdrFactura["FPago"]), objBBDD)) + ")";
					
					objBBDD.ExecuteNonQuery(instruccion);
					dr["NroFactura"] = sNumeroFactura;
				}

				// Guardo las lineas de la factura en la tabla GFacVen2
				foreach (DataRow dr in objDataSetUnaFactura.Tables["FacturaLin"].Rows)
				{
					// Checks whether this invoice is already linked to the delivery note given in
					// CodAlbaran.
					instruccion3 = "SELECT GNroFIm FROM GFacVen2 WHERE";
					instruccion3 += objBBDD.SQL.TratarCadena("GEmpFIm", DatosUserGeneral.Empresa);
					instruccion3 += "AND";
					instruccion3 += objBBDD.SQL.TratarCadena("GSerFIm", sSerie);
					instruccion3 += "AND";
					instruccion3 += objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura);
					instruccion3 += "AND";
					instruccion3 += objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa);
					instruccion3 += "AND";
					instruccion3 += objBBDD.SQL.TratarNumero("GAVNro", dr["CodAlbaran"]);
					object oNroFactura = objBBDD.ExecuteScalar(instruccion3);
					// Only a missing link inserts GFacVen2 and stamps GAVCab with company, number
					// and series. A note repeated in FacturaLin is linked once, yet every line
					// still gets NroFactura.
					if (oNroFactura == Convert.DBNull || oNroFactura == null)
					{
						instruccion = "INSERT INTO GFacVen2 (GEmpFIm, GSerFIm, GNroFIm, GAVEmp, GAVNro) VALUES (";
						instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion += objBBDD.SQL.TratarNumeroNonQuery(dr["CodAlbaran"]) + ")";
						objBBDD.ExecuteNonQuery(instruccion);

						instruccion5 = "UPDATE GAVCab SET GavEmPFIM = ";
						instruccion5 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", GAVNroFIM = ";
						instruccion5 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) +", GAVSerFIM = ";
						instruccion5 += objBBDD.SQL.TratarCadena(sSerie) + " WHERE";
						instruccion5 += objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa);
						instruccion5 += "AND";
						instruccion5 += objBBDD.SQL.TratarNumero("GAVNro", dr["CodAlbaran"]);
						objBBDD.ExecuteNonQuery(instruccion5);
					}

					dr["NroFactura"] = sNumeroFactura;
				}
			}
			catch (Exception error)
			{
				// The rollback comes before the rethrow. The new message is the original one
				// followed by whatever statement is in instruccion, and the original exception is
				// kept as the inner one.
				objBBDD.rollbackTransaction();
				throw new Exception(error.Message + "\n\n" + instruccion, error);
			}
			// Commit runs only after the whole try block succeeds. The value returned is the
			// numeric invoice number, not the "series/number" string.
			objBBDD.commitTransaction();
			return iNroFactura;
		}

		/// <summary>
		/// Mete los datos de la factura previpcompra que se recibe como argumento
		/// </summary>
		public static long ReFacturarUnaPrevistaAlbaranes(DataSet objDataSetUnaFactura, string sSerie, BBDD objBBDD)
		{
			// Rewrites an existing invoice under its current number. It deletes the invoice's rows
			// in GFacVen1, GFaVe11, GFaVe1 and GFacVen2, then inserts them again from the DataSet
			// the same way FacturarUnaPrevistaAlbaranes does, but leaves the series counter
			// untouched.
			DataRow objdrFactura = objDataSetUnaFactura.Tables["FacturaCab"].Rows[0];
			string instruccion   = "";
			string instruccion2  = "";
			string instruccion3  = "";
			string instruccion4  = "";
			string instruccion5  = "";
			string instruccion6  = "";
			string instruccion7  = "";
			string instruccion8  = "";
			string instruccion9  = "";
			string instruccion10 = "";
			bool banIvaoIgic = System.Convert.ToBoolean(objdrFactura["IVAoIGIC"]);
			long CodigoCliente = System.Convert.ToInt64(objdrFactura["Cliente"]);
			
			string sNumeroFactura;
			long iNroFactura;
			try
			{
				objBBDD.beginTransaction();
		
				// A header without NroFactura aborts; the catch below turns this into a return
				// value of 0.
				if (objdrFactura["NroFactura"] ==  System.DBNull.Value)
				{
					throw new Exception("Excepcion en RefacturarUnaPrevistaAlbaranes (velvoRia):\nNo hay numero de factura al refacturar"); 
				}

				// NroFactura must convert to a long here, for example 42. That value becomes
				// GNroFIm for every delete and insert that follows.
				iNroFactura = Convert.ToInt64(objdrFactura["NroFactura"]);

				instruccion4 = "DELETE FROM GFACVen1 WHERE" 
					+ objBBDD.SQL.TratarCadena("GEmpFim", DatosUserGeneral.Empresa) + "AND" 
					+ objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + "AND" + objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura);
				
				instruccion5 = "DELETE FROM GFaVe11 WHERE" 
					+ objBBDD.SQL.TratarCadena("GEmpFim", DatosUserGeneral.Empresa) + "AND" 
					+ objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + "AND" + objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura);
				
				instruccion7 = "DELETE FROM GFaVe1 WHERE" 
					+ objBBDD.SQL.TratarCadena("GEmpFim", DatosUserGeneral.Empresa) + "AND" 
					+ objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + "AND" + objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura);
				
				instruccion8 = "DELETE FROM GFacVen2 WHERE" 
					+ objBBDD.SQL.TratarCadena("GEmpFim", DatosUserGeneral.Empresa) + "AND" 
					+ objBBDD.SQL.TratarCadena("GSerFIm", sSerie) + "AND" + objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura);
					
				// All four deletes run before any insert, so the GFacVen2 check further on finds
				// no old link and each delivery note gets a new one.
				objBBDD.ExecuteNonQuery(instruccion4);
				objBBDD.ExecuteNonQuery(instruccion5);
				objBBDD.ExecuteNonQuery(instruccion7);
				objBBDD.ExecuteNonQuery(instruccion8);

				// Obtengo el número de la factura
			
				sNumeroFactura = sSerie.Trim() + "/" + Convert.ToString(iNroFactura);
				
				// Guardo la factura en la tabla GFacVen1
				instruccion2   = "INSERT INTO GFacVen1 (GEmpFIm, GSerFIm, GNroFIm, GFecFIm, GRefFIm, GCliFIm, ";
				instruccion2  += "GDtoFim, GDirCFim, GEstFIm, GCFPFIm, GMonFIm, GULtRec) VALUES (";
				instruccion2  += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
				instruccion2  += objBBDD.SQL.TratarCadena(sSerie) + ", ";
				instruccion2  += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
				instruccion2  += objBBDD.SQL.TratarFecha(objdrFactura["Fecha"]) + ", ' ', ";
				instruccion2  += objBBDD.SQL.TratarNumeroNonQuery(CodigoCliente) + ", ";
				instruccion2  += objBBDD.SQL.TratarNumeroNonQuery(objdrFactura["DtoFinanciero"]) + ", ";
				instruccion2  += objBBDD.SQL.TratarCadena(objdrFactura["DireccionDelegacion"], 10) + ", ' ', ";
				instruccion2  += objBBDD.SQL.TratarCadena(objdrFactura["FPago"]) + ", ";
				instruccion2  += objBBDD.SQL.TratarCadena(TeCli.Moneda(CodigoCliente, objBBDD)) + ", '0')";
	
				objBBDD.ExecuteNonQuery(instruccion2);
				objdrFactura["NroFactura"] = sNumeroFactura;
				
				// Guardo los desgloses del IVa en la tabla GFaVe11
				foreach (DataRow dr in objDataSetUnaFactura.Tables["DesgloseIVA"].Rows)
				{
					// Same IVA versus IGIC column split as in FacturarUnaPrevistaAlbaranes.
					if (banIvaoIgic == true)
					{
						instruccion3 = "INSERT INTO GFaVe11 (GEmpFIm, GSerFIm, GNroFIm, GIvaIim, GBasIim, "
							+ "GPorIIm, GImPIIm, GRecIIm, GImRIIm, GIgiIIm, GImIIIm) VALUES (";
						instruccion3 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion3 += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion3 += objBBDD.SQL.TratarCadena(dr["TipoIVA"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["BaseImponible"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeIVA(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorIVA"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeRecargo(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorRecargo"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(0) + ")";
				
						objBBDD.ExecuteNonQuery(instruccion3);

					}
					else
					{
						instruccion3 = "INSERT INTO GFaVe11 (GEmpFIm, GSerFIm, GNroFIm, GIvaIim, GBasIim, "
							+ "GPorIIm, GImPIIm, GRecIIm, GImRIIm, GIgiIIm, GImIIIm) VALUES (";
						instruccion3 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion3 += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion3 += objBBDD.SQL.TratarCadena(dr["TipoIVA"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["BaseImponible"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(0) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeRecargo(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorRecargo"]) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(Ivas.PorcentajeIGI(Convert.ToString(dr["TipoIVA"]), objBBDD)) + ", ";
						instruccion3 += objBBDD.SQL.TratarNumeroNonQuery(dr["ValorIVA"]) + ")";
				
						objBBDD.ExecuteNonQuery(instruccion3);
					}

					dr["NroFactura"] = sNumeroFactura;
				}
			
				// Guardo los vencimientos en la tabla GFaVe1
				int i=1;
				foreach (DataRow dr in objDataSetUnaFactura.Tables["Vencimientos"].Rows)
				{
					instruccion6 = "INSERT INTO GFaVe1 (GEmpFIm, GSerFIm, GNroFIm, GNlinRim, GFVtoRim, GImpRim, "
						+ "GTipRim) VALUES (";
					instruccion6 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
					instruccion6 += objBBDD.SQL.TratarCadena(sSerie) + ", ";
					instruccion6 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
					instruccion6 += objBBDD.SQL.TratarNumeroNonQuery(i++) + ", ";
					instruccion6 += objBBDD.SQL.TratarFecha(dr["Fecha"]) + ", ";
					instruccion6 += objBBDD.SQL.TratarNumeroNonQuery(dr["Importe"]) + ", ";
					instruccion6 += objBBDD.SQL.TratarCadena(FPago.TipoRecibo(Convert.ToString(objdrFactura["FPago"]), objBBDD)) + ")";
					
					objBBDD.ExecuteNonQuery(instruccion6);
					dr["NroFactura"] = sNumeroFactura;
				}

				// Guardo las lineas de la factura en la tabla GFacVen2
				foreach (DataRow dr in objDataSetUnaFactura.Tables["FacturaLin"].Rows)
				{
					instruccion = "SELECT GNroFIm FROM GFacVen2 WHERE";
					instruccion += objBBDD.SQL.TratarCadena("GEmpFIm", DatosUserGeneral.Empresa);
					instruccion += "AND";
					instruccion += objBBDD.SQL.TratarCadena("GSerFIm", sSerie );
					instruccion += "AND";
					instruccion += objBBDD.SQL.TratarNumero("GNroFIm", iNroFactura );
					instruccion += "AND";
					instruccion += objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa);
					instruccion += "AND";
					instruccion += objBBDD.SQL.TratarNumero("GAVNro", dr["CodAlbaran"]);
					object oNroFactura = objBBDD.ExecuteScalar(instruccion);
					// Only a missing link inserts GFacVen2 and restamps GAVCab for that delivery
					// note.
					if (oNroFactura == Convert.DBNull || oNroFactura == null)
					{
						instruccion9 = "INSERT INTO GFacVen2 (GEmpFIm, GSerFIm, GNroFIm, GAVEmp, GAVNro) VALUES (";
						instruccion9 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion9 += objBBDD.SQL.TratarCadena(sSerie) + ", ";
						instruccion9 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) + ", ";
						instruccion9 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", ";
						instruccion9 += objBBDD.SQL.TratarNumeroNonQuery(dr["CodAlbaran"]) + ")";

						objBBDD.ExecuteNonQuery(instruccion9);

						instruccion10 = "UPDATE GAVCab SET GavEmPFIM = ";
						instruccion10 += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", GAVNroFIM = ";
						instruccion10 += objBBDD.SQL.TratarNumeroNonQuery(iNroFactura) +", GAVSerFIM = ";
						instruccion10 += objBBDD.SQL.TratarCadena(sSerie) + " WHERE";
						instruccion10 += objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa);
						instruccion10 += "AND";
						instruccion10 += objBBDD.SQL.TratarNumero("GAVNro", dr["CodAlbaran"]);
						objBBDD.ExecuteNonQuery(instruccion10);
					}
					dr["NroFactura"] = sNumeroFactura;
				}
			}
			catch
			{
				// Any failure, including a missing number, rolls back and returns 0 instead of
				// throwing, so 0 is the only failure signal the caller gets. DataSet rows that
				// already received the number keep it.
				objBBDD.rollbackTransaction();
				return 0;
			}
			// On success the invoice number read from the header is returned.
			objBBDD.commitTransaction();
			return iNroFactura;
		}
	}
}
