/*
 * Implements inventory business operations for warehouses: inventory headers, their per-article
 * lines, quantity adjustments recorded against a line, and a catalogue of adjustment classes.
 * Public process methods call worker methods. The workers fill persistence record objects through
 * set calls keyed by company, warehouse type, warehouse, date, inventory id, article id and
 * adjustment id, then run read, write, update or delete, and turn rows back into business objects
 * through overloaded objectDataBaseToObject and objectToObjectDataBase pairs. Generating an
 * inventory first checks for conflicting inventories, then in one transaction allocates an id,
 * writes a zero-valued header, writes lines per selected article with calculated stock and value,
 * and updates the header with the summed value. Deleting refuses when later inventories exist and
 * otherwise removes adjustments, lines and header in that order. Boolean flags are stored as the
 * strings S and N.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Almacenes.Almacenes;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Almacenes;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using VelvoRia.Persistence;
using VelvoRia.Core;

namespace VelvoRia.Core.Almacenes
{
	/// <summary>
	/// Almacenes.InventarioController processes the BusinessLogic of Almacenes.Inventario
	/// </summary>
	internal class InventarioController: BaseController
	{
		/// <summary>
		/// Each public process method returns a result object built by BusinessResultHelper and
		/// never lets an exception escape. The private workers wrap failures in OrathorException.
		/// Validation failures surface as InvalidObjectException, which carries the broken rules.
		/// Each write opens and commits its own transaction through getInstance().
		/// </summary>
		public InventarioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes): base(dataBaseAccess, commonAtributes)
		{
		}
		
		#region "Inventario"
		/// <summary>
		/// Looks up by the full five-part key. Persistence errors come back wrapped in
		/// OrathorException.
		/// </summary>
		public bool existsInventario(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario)
		{
			try
			{
				// A new record object is built for every call and only its five key fields are
				// filled before exists() is asked, so no state is carried on the controller
				// between lookups.
				InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
				inventariosDataBase.setEmibCod(codEmpresa);
				inventariosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosDataBase.setIdAlmacen(idAlmacen);
				inventariosDataBase.setFecha(fecha);
				inventariosDataBase.setIdInventario(idInventario);
				return inventariosDataBase.exists();
			}
			catch (PersistenceException ex)
			{
				// Both catch branches wrap in the same way, so a caller sees OrathorException
				// whatever the cause; the separate PersistenceException branch changes nothing
				// about the result, and the same pair of handlers repeats in the workers below.
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}

		/// <summary>
		/// Wraps readInventario in a single-object read result whose Count is set to 1. On failure
		/// the result is built from a translated read-error text, the user code, the connection
		/// string and the caught exception, which is usually the OrathorException raised by the
		/// worker.
		/// </summary>
		public BusinessReadResult<Inventario> processReadInventario(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario)
		{
			BusinessReadResult<Inventario> businessReadResult;
			try
			{
				Inventario inventario = readInventario(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario);
				businessReadResult = new BusinessReadResult<Inventario>();
				businessReadResult.Count = 1;
				businessReadResult.Objects.Add(inventario);
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<Inventario>.GetBusinessReadResult(commonAttributes.Translator.Translate("El inventario no pudo leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Public lookup by the five-part key. It returns null when read() reports no row;
		/// otherwise it returns a business object built by objectDataBaseToObject and marked
		/// UNMODIFIED. Callers outside the process wrappers must handle the OrathorException
		/// themselves.
		/// </summary>
		public Inventario readInventario(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario)
		{
			try
			{
				InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
				inventariosDataBase.setEmibCod(codEmpresa);
				inventariosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosDataBase.setIdAlmacen(idAlmacen);
				inventariosDataBase.setFecha(fecha);
				inventariosDataBase.setIdInventario(idInventario);
				// read() reports whether a row matched the key; the conversion below then takes
				// every field from the record's getters, so it must only run after a successful
				// read.
				if (! inventariosDataBase.read()) 		
					return null;

				return objectDataBaseToObject(inventariosDataBase);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Count-only companion of processReadInventarioByFilters. It takes the same filter
		/// arguments in the same order but no begin/end, fills only Count and leaves Objects empty.
		/// </summary>
		public BusinessReadResult<Inventario> processCountInventarioByFilters(String tipoAlmacen, String codAlmacen, String codEmpresa, String searchText, DateTime fechaDesde, DateTime fechaHasta, String tipoInventario, Boolean movimientosNoIncluidos)
		{
			BusinessReadResult<Inventario> businessReadResult;
			try
			{
				int count = countInventarioByFilters(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos);
				businessReadResult = new BusinessReadResult<Inventario>();
				businessReadResult.Count = count;
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<Inventario>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los inventarios no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Hands all filters to the container's countByFilter. Note that the argument order here
		/// starts with tipoAlmacen and codAlmacen and puts codEmpresa third, unlike the
		/// single-record methods, which start with codEmpresa; keep it when adding calls.
		/// </summary>
		private Int32 countInventarioByFilters(String tipoAlmacen, String codAlmacen, String codEmpresa, String searchText, DateTime fechaDesde, DateTime fechaHasta, String tipoInventario, Boolean movimientosNoIncluidos)
		{
			try
			{
				InventariosDataBaseContainer inventariosDataBaseContainer = new InventariosDataBaseContainer(dataBaseAccess);
				return inventariosDataBaseContainer.countByFilter(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Count here is the number of objects actually read for the begin/end window, not a
		/// separate total; the overall figure comes from processCountInventarioByFilters with the
		/// same filters.
		/// </summary>
		public BusinessReadResult<Inventario> processReadInventarioByFilters(String tipoAlmacen, String codAlmacen, String codEmpresa, String searchText, DateTime fechaDesde, DateTime fechaHasta, String tipoInventario, Boolean movimientosNoIncluidos, int begin, int end)
		{
			BusinessReadResult<Inventario> businessReadResult;
			try
			{
				BusinessContainer<Inventario> inventarioContainer = readInventarioByFilters(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos, begin, end);
				businessReadResult = new BusinessReadResult<Inventario>();
				businessReadResult.Count = inventarioContainer.Count;
				// Objects are copied one by one from the BusinessContainer into the result's list,
				// in the order the container yields them.
				foreach(Inventario inventario in inventarioContainer)
				{
					businessReadResult.Objects.Add(inventario);
				}
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<Inventario>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los inventarios no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Reads one window of headers through the container and converts each row. It also fills
		/// TipoDescr, a translated label that is derived from the type code and not read from a
		/// column.
		/// </summary>
		private BusinessContainer<Inventario> readInventarioByFilters(String tipoAlmacen, String codAlmacen, String codEmpresa, String searchText, DateTime fechaDesde, DateTime fechaHasta, String tipoInventario, Boolean movimientosNoIncluidos, int begin, int end)
		{
			try
			{
				InventariosDataBaseContainer inventariosDataBaseContainer = new InventariosDataBaseContainer(dataBaseAccess);
				// begin and end are passed through unchanged; how they bound the window is decided
				// inside readByFilterAndPagination.
				inventariosDataBaseContainer.readByFilterAndPagination(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos, begin, end);

				BusinessContainer<Inventario> inventarioContainer = new BusinessContainer<Inventario>();
				foreach(InventariosDataBase inventariosDataBase in inventariosDataBaseContainer)
				{
					Inventario inventario = objectDataBaseToObject(inventariosDataBase);
					
					// Only the codes TOT and PAR get a translated description. A null Tipo skips
					// the switch, and any other code leaves TipoDescr as the new object holds it.
					if (inventario.Tipo != null)
					{
						switch (inventario.Tipo)
						{
							case "TOT":
								inventario.TipoDescr = commonAttributes.Translator.Translate("Inventario Total");
								break;
							case "PAR":
								inventario.TipoDescr = commonAttributes.Translator.Translate("Inventario Parcial");
								break;
						}
					}
					
					inventarioContainer.Add(inventario);
				}
				return inventarioContainer;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Generates a new inventory from the given filters and reports its five-part key. Every
		/// argument goes straight to generarInventario; nothing is validated here.
		/// </summary>
		public BusinessResult processGenerarInventario(String codEmpresa, String monedaEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, String descripcion, String tipoInventario, Boolean movimientosNoIncluidos, Boolean articulosSinStock, Int64 idArticuloDesde, Int64 idArticuloHasta, Int64 idFamilia, Int64 idFamiliaSub, Int64 idClaseGeneral, Int64 idClaseGeneralSub, Int64 idClasificacion, Int64 idClasificacionSub, DateTime fechaAlta, String usuarioAlta)
		{
			BusinessResult businessResult;
			try
			{
				Inventario resultado = generarInventario(codEmpresa, monedaEmpresa, tipoAlmacen, codAlmacen, fecha, descripcion, tipoInventario, movimientosNoIncluidos, articulosSinStock, idArticuloDesde, idArticuloHasta, idFamilia, idFamiliaSub, idClaseGeneral, idClaseGeneralSub, idClasificacion, idClasificacionSub, fechaAlta, usuarioAlta);
				businessResult = new BusinessResult();

				// The success key is taken from the generated object, so InventoryId is the value
				// getNextId allocated. Date is formatted with ToShortDateString and therefore
				// follows the current culture, for example 31/01/2024 or 1/31/2024.
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = resultado.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = resultado.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = resultado.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = resultado.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = resultado.IdInventario.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				// Within generarInventario itself, the later-inventory check is the only source of
				// InvalidObjectException. Here ex.Message is passed through as the user message,
				// unlike the branch below, which substitutes a translated internal-error text. The
				// key has only four parts because no inventory id exists yet, and WarehouseId
				// comes from codAlmacen.
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = codEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = tipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = codAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = fecha.ToShortDateString() } }, ex.Message, commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = codEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = tipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = codAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = fecha.ToShortDateString() } }, commonAttributes.Translator.Translate("El inventario no se pudo generar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// The checks and the writes are kept in this order: the conflicting-inventory check runs,
		/// then the transaction opens, then the header, lines and final header total are written,
		/// then the transaction commits. Any failure after the transaction opens rolls back
		/// everything written so far.
		/// </summary>
		private Inventario generarInventario(String codEmpresa, String monedaEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, String descripcion, String tipoInventario, Boolean movimientosNoIncluidos, Boolean articulosSinStock, Int64 idArticuloDesde, Int64 idArticuloHasta, Int64 idFamilia, Int64 idFamiliaSub, Int64 idClaseGeneral, Int64 idClaseGeneralSub, Int64 idClasificacion, Int64 idClasificacionSub, DateTime fechaAlta, String usuarioAlta)
		{
			try
			{
				Inventario inventario = new Inventario();
				// Runs before the transaction opens, with posteriorEstricto false;
				// deleteInventario runs the same check with true. The rule message attached here
				// names inventories on the same date or later dates.
				if (existeInventarioPosterior(codEmpresa, tipoAlmacen, codAlmacen, fecha, tipoInventario, false))
				{
					// The error is attached to a throwaway Inventario so that GetBrokenRules can
					// package it into the exception; that object is replaced before anything is
					// written.
					inventario.AddExternalError("ExistLater", commonAttributes.Translator.Translate("El Inventario no se puede realizar puesto que hay Inventarios con la misma fecha o fechas posteriores"));
					throw new InvalidObjectException(inventario.GetBrokenRules());
				}
				// From here on every write, the id allocation included, belongs to one
				// transaction, so a failure in any later step also undoes the header written
				// before it.
				getInstance().beginTransaction();
	
				inventario = new Inventario();
				inventario.CodEmpresa = codEmpresa;
				inventario.Moneda = monedaEmpresa;
				inventario.TipoAlmacen = tipoAlmacen;
				inventario.IdAlmacen = codAlmacen;
				inventario.Fecha = fecha;
				inventario.Descripcion = descripcion;
				inventario.Tipo = tipoInventario;
				inventario.MovimientosNoIncluidos = movimientosNoIncluidos;
				inventario.FechaAlta = fechaAlta;
				inventario.UsuarioAlta = usuarioAlta;
				// The header is written with Valor zero before any line exists; the real total is
				// only known after the article loop and is stored by the update near the end.
				inventario.Valor = 0;
				
				InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
				// getNextId is asked with company, warehouse type, warehouse and date, so the id
				// is allocated within that four-part group. The record used to ask is discarded by
				// the reassignment that follows.
				inventario.IdInventario = inventariosDataBase.getNextId(codEmpresa, tipoAlmacen, codAlmacen, fecha);
				
				// Reassigned to a record built from the populated business object. This same
				// record is written now and later receives setValor and update, so it must not be
				// replaced in between.
				inventariosDataBase = objectToObjectDataBase(inventario);
				inventariosDataBase.write();
				
				// The first argument is true only for a TOT inventory; the article range and the
				// family, general-class and classification ids with their sub ids are passed
				// straight through to pick the candidate articles.
				BusinessContainer<AlmArticulo> almArticuloContainer = getInstance().readAlmArticuloParaInventario(tipoInventario == "TOT", idArticuloDesde, idArticuloHasta, idFamilia, idFamiliaSub, idClaseGeneral, idClaseGeneralSub, idClasificacion, idClasificacionSub);
				
				decimal valorInventario = 0;
				foreach (AlmArticulo almArticulo in almArticuloContainer)
				{
					// A TOT inventory takes every candidate. Any other type, PAR included, skips
					// an article when existInventarioArticuloPosterior reports a line for it in a
					// later inventory of the same warehouse.
					bool afectado = (tipoInventario == "TOT" || ! existInventarioArticuloPosterior(codEmpresa, tipoAlmacen, codAlmacen, fecha, almArticulo.IdArticulo));
					if (afectado)
					{
						decimal subTotal;
						// calcularStock returns the article's stock for fecha and its value
						// through subTotal. The value is added to the header total before the
						// zero-stock filter below, so an affected article that gets no line still
						// contributes its subTotal.
						decimal stockCalculado = getInstance().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, almArticulo.IdArticulo, fecha, out subTotal);
						valorInventario += subTotal;
						
						// Zero-stock articles get a line only when articulosSinStock is set.
						// Example: stocks 4, 0 and 2 with subtotals 40, 0 and 10 and
						// articulosSinStock false write two lines and leave the header total at
						// 50.
						if (articulosSinStock || (stockCalculado != 0))
						{
							InventarioArticulo inventarioArticulo = new InventarioArticulo();
							inventarioArticulo.CodEmpresa = codEmpresa;
							inventarioArticulo.TipoAlmacen = tipoAlmacen;
							inventarioArticulo.IdAlmacen = codAlmacen;
							inventarioArticulo.Fecha = fecha;
							inventarioArticulo.IdInventario = inventario.IdInventario;
							inventarioArticulo.IdArticulo = almArticulo.IdArticulo;
							inventarioArticulo.StockCalculado = stockCalculado;
							// StockReal starts equal to StockCalculado, so a freshly generated
							// line shows no difference until StockReal is changed and saved
							// through processUpdateInventarioArticulo.
							inventarioArticulo.StockReal = stockCalculado;
							inventarioArticulo.Valor = subTotal;
							inventarioArticulo.Moneda = monedaEmpresa;
							inventarioArticulo.MovimientosNoIncluidos = movimientosNoIncluidos;
							
							InventariosArticulosDataBase inventariosArticulosDataBase = objectToObjectDataBase(inventarioArticulo);
							inventariosArticulosDataBase.write();
						}
					}
				}
				
				// Stores the accumulated total on the header row written above; the commit follows
				// only after this update succeeds.
				inventariosDataBase.setValor(valorInventario);
				inventariosDataBase.update();
				
				getInstance().commitTransaction();
	
				return inventario;
			}
			catch (InvalidObjectException ex)
			{
				// Rule violations are rethrown unchanged after the rollback so that
				// processGenerarInventario can report their broken rules; the other two branches
				// wrap in OrathorException.
				getInstance().rollbackTransaction();
				throw ex;
			}
			catch (PersistenceException exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception); 
			}
			catch (Exception exception)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			}
		}
		
		/// <summary>
		/// Builds a four-part key without an inventory id and picks the query by type: TOT asks
		/// existInventarioDelAlmacen and PAR asks existInventarioTotalDelAlmacen. Any other type,
		/// null included, returns false without querying. posteriorEstricto is forwarded unchanged,
		/// and there is no try/catch, so errors surface in the caller's handlers.
		/// </summary>
		private bool existeInventarioPosterior(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, String tipoInventario, bool posteriorEstricto)
		{
			bool existe = false;
			InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
			inventariosDataBase.setEmibCod(codEmpresa);
			inventariosDataBase.setTipoAlmacen(tipoAlmacen);
			inventariosDataBase.setIdAlmacen(codAlmacen);
			inventariosDataBase.setFecha(fecha);
			if (tipoInventario == "TOT")
			{
				existe = inventariosDataBase.existInventarioDelAlmacen(posteriorEstricto);
			}
			else if (tipoInventario == "PAR")
			{
				existe = inventariosDataBase.existInventarioTotalDelAlmacen(posteriorEstricto);
			}
			return existe;
		}
		
		/// <summary>
		/// Same four-part key as existeInventarioPosterior, with no type and no strictness
		/// argument. It is only reached from deleteInventario for partial inventories.
		/// </summary>
		private bool existeInventarioParcialPosterior(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha)
		{
			InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
			inventariosDataBase.setEmibCod(codEmpresa);
			inventariosDataBase.setTipoAlmacen(tipoAlmacen);
			inventariosDataBase.setIdAlmacen(codAlmacen);
			inventariosDataBase.setFecha(fecha);
			return inventariosDataBase.existeInventarioParcialPosterior();
		}
		
		/// <summary>
		/// Unlike processGenerarInventario, a rule violation here reports the fixed translated text
		/// Inventario inválido. The broken rules travel in the exception handed to
		/// BusinessResultHelper. The key is read from the object both on success and on failure.
		/// </summary>
		public BusinessResult processUpdateInventario(Inventario inventario)
		{
			BusinessResult businessResult;
			try
			{
				updateInventario(inventario);
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } }, commonAttributes.Translator.Translate("Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } }, commonAttributes.Translator.Translate("El inventario no se pudo actualizar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}

		/// <summary>
		/// Saves a header and any lines attached to it. Validation, the header update, the line
		/// updates, the commit and the state reset happen in that order.
		/// </summary>
		private void updateInventario(Inventario inventario)
		{
			// Validation runs outside the try, so an invalid object throws InvalidObjectException
			// before any transaction opens and without being wrapped in OrathorException.
			if (isValidInventario(inventario)) 
			{
				try
				{
					getInstance().beginTransaction();
					InventariosDataBase inventariosDataBase = objectToObjectDataBase(inventario);
					// The header is written with update(), not write(), and so is every line in
					// InventarioArticuloContainer; all of them share the one transaction. A null
					// container means only the header is saved.
					inventariosDataBase.update();

					if (inventario.InventarioArticuloContainer != null) 
					{
						foreach (InventarioArticulo inventarioArticulo in inventario.InventarioArticuloContainer) 
						{
							InventariosArticulosDataBase inventariosArticulosDataBase = objectToObjectDataBase(inventarioArticulo);
							inventariosArticulosDataBase.update();
						}
					}
					
					getInstance().commitTransaction();

					// Persistence states are reset only after commit, so a failed save leaves the
					// header and line states as they were.
					inventario.PersistenceState = PersistenceStateEnum.UNMODIFIED;
					if (inventario.InventarioArticuloContainer != null) 
					{
						foreach (InventarioArticulo inventarioArticulo in inventario.InventarioArticuloContainer) 
						{
							inventarioArticulo.PersistenceState = PersistenceStateEnum.UNMODIFIED;
						}
					}
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventario.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// Public, and delegates straight to IsValid without clearing external errors first, unlike
		/// the line, adjustment and classification validators in this class.
		/// </summary>
		public bool isValidInventario(Inventario inventario)
		{
			return inventario.IsValid();
		}

		/// <summary>
		/// The rule-violation branch reports the translated text Error al borrar; the ExistLater
		/// entries that deleteInventario adds travel in the exception as broken rules.
		/// </summary>
		public BusinessResult processDeleteInventario(Inventario inventario)
		{
			BusinessResult businessResult;
			try
			{
				deleteInventario(inventario);
				businessResult = new BusinessResult();
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } }, commonAttributes.Translator.Translate("Error al borrar"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<Inventario>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventario.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventario.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventario.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventario.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventario.IdInventario.ToString() } }, commonAttributes.Translator.Translate("El inventario no se pudo borrar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// Deletes a whole inventory after two guards. The first guard covers both types; the
		/// second only applies to partial inventories. Adjustments, lines and header are then
		/// removed in one transaction.
		/// </summary>
		private void deleteInventario(Inventario inventario)
		{
			try
			{
				// posteriorEstricto is true here, against false in generarInventario. The check
				// again depends on Tipo, so a header whose type is neither TOT nor PAR is never
				// blocked by it.
				if (existeInventarioPosterior(inventario.CodEmpresa, inventario.TipoAlmacen, inventario.IdAlmacen, inventario.Fecha, inventario.Tipo, true))
				{
					inventario.AddExternalError("ExistLater", commonAttributes.Translator.Translate("Existen Inventarios posteriores, no se puede borrar"));
					throw new InvalidObjectException(inventario.GetBrokenRules());
				}
				
				// Extra guard for partial inventories. The && operator short-circuits, so the
				// article-level query only runs when a later partial inventory exists, and the
				// delete is refused only when both queries answer true.
				if ((inventario.Tipo == "PAR") && existeInventarioParcialPosterior(inventario.CodEmpresa, inventario.TipoAlmacen, inventario.IdAlmacen, inventario.Fecha) && existeArticuloEnInventarioParcialPosterior(inventario.CodEmpresa, inventario.TipoAlmacen, inventario.IdAlmacen, inventario.Fecha, inventario.IdInventario))
				{
					inventario.AddExternalError("ExistLater", commonAttributes.Translator.Translate("Existen Artículos incluidos en Inventarios posteriores, no se puede borrar"));
					throw new InvalidObjectException(inventario.GetBrokenRules());
				}
				
				// The transaction opens only after both guards pass, yet an InvalidObjectException
				// thrown by a guard is still routed through the rollback branch below.
				getInstance().beginTransaction();

				// Deletion order is adjustments, then lines, then the header. Each is selected by
				// the same five-part inventory key, and all three share the transaction.
				InventariosArticulosAjustesDataBaseContainer inventariosArticulosAjustesDataBaseContainer = new InventariosArticulosAjustesDataBaseContainer(dataBaseAccess);
				inventariosArticulosAjustesDataBaseContainer.deleteByInventario(inventario.CodEmpresa, inventario.TipoAlmacen, inventario.IdAlmacen, inventario.Fecha, inventario.IdInventario);

				InventariosArticulosDataBaseContainer inventariosArticulosDataBaseContainer = new InventariosArticulosDataBaseContainer(dataBaseAccess);
				inventariosArticulosDataBaseContainer.deleteByInventario(inventario.CodEmpresa, inventario.TipoAlmacen, inventario.IdAlmacen, inventario.Fecha, inventario.IdInventario);
				
				InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
				inventariosDataBase.setEmibCod(inventario.CodEmpresa);
				inventariosDataBase.setTipoAlmacen(inventario.TipoAlmacen);
				inventariosDataBase.setIdAlmacen(inventario.IdAlmacen);
				inventariosDataBase.setFecha(inventario.Fecha);
				inventariosDataBase.setIdInventario(inventario.IdInventario);
				inventariosDataBase.delete();
				
				getInstance().commitTransaction();

				// setDeleted runs after commit, so the object is marked only once the removal is
				// committed.
				inventario.setDeleted();
			}
			catch (InvalidObjectException ex)
			{
				getInstance().rollbackTransaction();
				throw ex;
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}
		
		/// <summary>
		/// Same key as existeInventarioParcialPosterior plus the inventory id. There is no
		/// exception handling here, so errors surface in deleteInventario's handlers and trigger
		/// its rollback.
		/// </summary>
		private bool existeArticuloEnInventarioParcialPosterior(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, Int64 idInventario)
		{
			InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
			inventariosDataBase.setEmibCod(codEmpresa);
			inventariosDataBase.setTipoAlmacen(tipoAlmacen);
			inventariosDataBase.setIdAlmacen(codAlmacen);
			inventariosDataBase.setFecha(fecha);
			inventariosDataBase.setIdInventario(idInventario);
			return inventariosDataBase.existeArticuloEnInventarioParcialPosterior();
		}
		
		#endregion
		
		#region "Inventario Conversion"
		/// <summary>
		/// Copies every header column into a new Inventario. The three date columns go through
		/// DateTime.SpecifyKind with Utc, which relabels Kind without shifting the clock value:
		/// 10:00 unspecified becomes 10:00 UTC.
		/// </summary>
		private Inventario objectDataBaseToObject(InventariosDataBase inventariosDataBase)
		{
			Inventario inventario = new Inventario();
			
			inventario.CodEmpresa = inventariosDataBase.getEmibCod();
			inventario.TipoAlmacen = inventariosDataBase.getTipoAlmacen();
			inventario.IdAlmacen = inventariosDataBase.getIdAlmacen();
			inventario.Fecha = DateUtil.NullValueGenexus; inventario.Fecha = DateTime.SpecifyKind(inventariosDataBase.getFecha(), DateTimeKind.Utc);
			inventario.IdInventario = inventariosDataBase.getIdInventario();
			inventario.Descripcion = inventariosDataBase.getDescripcion();
			inventario.Tipo = inventariosDataBase.getTipo();
			inventario.Valor = inventariosDataBase.getValor();
			inventario.Moneda = inventariosDataBase.getMoneda();
			// Only the exact string S maps to true; N, any other code and null all read as false.
			inventario.MovimientosNoIncluidos = (inventariosDataBase.getMovimientosNoIncluidos() == "S" ? true : false);
			inventario.FechaAlta = DateUtil.NullValueGenexus; inventario.FechaAlta = DateTime.SpecifyKind(inventariosDataBase.getFechaAlta(), DateTimeKind.Utc);
			inventario.UsuarioAlta = inventariosDataBase.getUsuarioAlta();
			inventario.FechaModificacion = DateUtil.NullValueGenexus; inventario.FechaModificacion = DateTime.SpecifyKind(inventariosDataBase.getFechaModificacion(), DateTimeKind.Utc);
			inventario.UsuarioModificacion = inventariosDataBase.getUsuarioModificacion();
			
			// A freshly converted object is marked UNMODIFIED, so it starts out as matching the
			// stored row.
			inventario.PersistenceState = PersistenceStateEnum.UNMODIFIED;
			return inventario;
		}

		/// <summary>
		/// Fills every header column, including both pairs of audit fields. The boolean goes back
		/// as S or N, the inverse of the mapping above, and dates are written as the object holds
		/// them, with no Kind conversion.
		/// </summary>
		private InventariosDataBase objectToObjectDataBase(Inventario inventario)
		{
			InventariosDataBase inventariosDataBase = new InventariosDataBase(dataBaseAccess);
			
			inventariosDataBase.setEmibCod(inventario.CodEmpresa);
			inventariosDataBase.setTipoAlmacen(inventario.TipoAlmacen);
			inventariosDataBase.setIdAlmacen(inventario.IdAlmacen);
			inventariosDataBase.setFecha(inventario.Fecha);
			inventariosDataBase.setIdInventario(inventario.IdInventario);
			inventariosDataBase.setDescripcion(inventario.Descripcion);
			inventariosDataBase.setTipo(inventario.Tipo);
			inventariosDataBase.setValor(inventario.Valor);
			inventariosDataBase.setMoneda(inventario.Moneda);
			inventariosDataBase.setMovimientosNoIncluidos((inventario.MovimientosNoIncluidos ? "S" : "N"));
			inventariosDataBase.setFechaAlta(inventario.FechaAlta);
			inventariosDataBase.setUsuarioAlta(inventario.UsuarioAlta);
			inventariosDataBase.setFechaModificacion(inventario.FechaModificacion);
			inventariosDataBase.setUsuarioModificacion(inventario.UsuarioModificacion);

			return inventariosDataBase;
		}
		#endregion
		
		#region "Inventario Articulo"
		/// <summary>
		/// Key without an inventory id: company, warehouse type, warehouse, date and article. It is
		/// used by generarInventario for non-total inventories, and exceptions are left to that
		/// caller's handlers.
		/// </summary>
		private bool existInventarioArticuloPosterior(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idArticulo)
		{
			InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
			inventariosArticulosDataBase.setEmibCod(codEmpresa);
			inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
			inventariosArticulosDataBase.setIdAlmacen(idAlmacen);
			inventariosArticulosDataBase.setFecha(fecha);
			inventariosArticulosDataBase.setIdArticulo(idArticulo);
			return inventariosArticulosDataBase.existPosterior();
		}
		
		/// <summary>
		/// Six-part line key; only existence is asked and nothing is converted. Errors come back
		/// wrapped in OrathorException.
		/// </summary>
		public bool existsInventarioArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			try
			{
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setEmibCod(codEmpresa);
				inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosDataBase.setIdAlmacen(idAlmacen);
				inventariosArticulosDataBase.setFecha(fecha);
				inventariosArticulosDataBase.setIdInventario(idInventario);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				return inventariosArticulosDataBase.exists();
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}

		/// <summary>
		/// Only the article id is set on the record, so no company, warehouse, date or inventory
		/// narrows the question passed to existsConStock.
		/// </summary>
		public bool existsInventarioArticuloConStock(Int64 idArticulo)
		{
			try
			{
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				return inventariosArticulosDataBase.existsConStock();
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Uses the full item key. Persistence errors come back wrapped in OrathorException.
		/// </summary>
		public bool isInventarioInicial(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			try
			{
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setEmibCod(codEmpresa);
				inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosDataBase.setIdAlmacen(codAlmacen);
				inventariosArticulosDataBase.setFecha(fecha);
				inventariosArticulosDataBase.setIdInventario(idInventario);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				return inventariosArticulosDataBase.isInventarioInicial();
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Same five-part key as existInventarioArticuloPosterior, without an inventory id, but
		/// read through readAnterior. It returns null when that reports no row, and otherwise a
		/// converted line marked UNMODIFIED.
		/// </summary>
		public InventarioArticulo readInventarioArticuloAnterior(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idArticulo)
		{
			try
			{
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setEmibCod(codEmpresa);
				inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosDataBase.setIdAlmacen(idAlmacen);
				inventariosArticulosDataBase.setFecha(fecha);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				if (! inventariosArticulosDataBase.readAnterior()) 		
					return null;

				return objectDataBaseToObject(inventariosArticulosDataBase);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Six-part lookup of one line, null when read() finds nothing. The article description and
		/// unit are not filled here, unlike the filtered list.
		/// </summary>
		public InventarioArticulo readInventarioArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			try
			{
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setEmibCod(codEmpresa);
				inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosDataBase.setIdAlmacen(idAlmacen);
				inventariosArticulosDataBase.setFecha(fecha);
				inventariosArticulosDataBase.setIdInventario(idInventario);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				if (! inventariosArticulosDataBase.read()) 		
					return null;

				return objectDataBaseToObject(inventariosArticulosDataBase);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Count-only companion of processReadInventarioArticuloByFilters: the same filters without
		/// begin and end. Only Count is filled, and a failure becomes a failed result with a
		/// translated read-error text.
		/// </summary>
		public BusinessReadResult<InventarioArticulo> processCountInventarioArticuloByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, String searchText, Boolean conAjusteDeStock, Boolean movimientosNoIncluidos, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion)
		{
			BusinessReadResult<InventarioArticulo> businessReadResult;
			try
			{
				int count = countInventarioArticuloByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
				businessReadResult = new BusinessReadResult<InventarioArticulo>();
				businessReadResult.Count = count;
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Passes every filter through to countByFilters unchanged, including the stock-adjustment
		/// flag and the family, general-class and classification ids with their sub ids.
		/// </summary>
		private Int32 countInventarioArticuloByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, String searchText, Boolean conAjusteDeStock, Boolean movimientosNoIncluidos, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion)
		{
			try
			{
				InventariosArticulosDataBaseContainer inventariosArticulosDataBaseContainer = new InventariosArticulosDataBaseContainer(dataBaseAccess);
				return inventariosArticulosDataBaseContainer.countByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Note the argument order: begin and end come right after searchText here, before the
		/// flags, whereas the header list methods put begin and end last. Count is the number of
		/// lines read for the window.
		/// </summary>
		public BusinessReadResult<InventarioArticulo> processReadInventarioArticuloByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, String searchText, int begin, int end, Boolean conAjusteDeStock, Boolean movimientosNoIncluidos, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion)
		{
			BusinessReadResult<InventarioArticulo> businessReadResult;
			try
			{
				BusinessContainer<InventarioArticulo> inventarioArticuloContainer = readInventarioArticuloByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, begin, end, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
				businessReadResult = new BusinessReadResult<InventarioArticulo>();
				businessReadResult.Count = inventarioArticuloContainer.Count;
				foreach(InventarioArticulo inventario in inventarioArticuloContainer)
				{
					businessReadResult.Objects.Add(inventario);
				}
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Reads one window of lines and enriches each with data from the article record, so the
		/// result carries fields that the lines table does not hold.
		/// </summary>
		private BusinessContainer<InventarioArticulo> readInventarioArticuloByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, String searchText, int begin, int end, Boolean conAjusteDeStock, Boolean movimientosNoIncluidos, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int64 idClasificacion, Int64 idSubClasificacion)
		{
			try
			{
				InventariosArticulosDataBaseContainer inventariosArticulosDataBaseContainer = new InventariosArticulosDataBaseContainer(dataBaseAccess);
				inventariosArticulosDataBaseContainer.readByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, begin, end, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);

				BusinessContainer<InventarioArticulo> inventarioArticuloContainer = new BusinessContainer<InventarioArticulo>();
				foreach(InventariosArticulosDataBase inventariosArticulosDataBase in inventariosArticulosDataBaseContainer)
				{
					InventarioArticulo inventarioArticulo = objectDataBaseToObject(inventariosArticulosDataBase);
					// One readAlmArticulo call is made per line. An article that comes back null
					// leaves ArticuloDescr and ArticuloUm unset, but the line is still added to
					// the result.
					AlmArticulo almArticulo = getInstance().readAlmArticulo(inventarioArticulo.IdArticulo);
					if (almArticulo != null)
					{
						inventarioArticulo.ArticuloDescr = almArticulo.DescArticulo;
						inventarioArticulo.ArticuloUm = almArticulo.UmCod;
					}
					inventarioArticuloContainer.Add(inventarioArticulo);
				}
				return inventarioArticuloContainer;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// The key reported in both success and failure results has six parts, ending with the
		/// article id as ItemId.
		/// </summary>
		public BusinessResult processUpdateInventarioArticulo(InventarioArticulo inventarioArticulo)
		{
			BusinessResult businessResult;
			try
			{
				updateInventarioArticulo(inventarioArticulo);
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventarioArticulo.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticulo.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticulo.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventarioArticulo.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventarioArticulo.IdInventario.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = inventarioArticulo.IdArticulo.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<InventarioArticulo>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticulo.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticulo.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticulo.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticulo.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticulo.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticulo.IdArticulo.ToString() } }, commonAttributes.Translator.Translate("Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioArticulo>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticulo.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticulo.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticulo.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticulo.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticulo.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticulo.IdArticulo.ToString() } }, commonAttributes.Translator.Translate("El inventario no se pudo actualizar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}

		/// <summary>
		/// Saves one line and, when needed, its adjustment. Validation runs first and outside the
		/// try, so an invalid line throws InvalidObjectException with no transaction opened.
		/// </summary>
		private void updateInventarioArticulo(InventarioArticulo inventarioArticulo)
		{
			if (isValidInventarioArticulo(inventarioArticulo)) 
			{
				try
				{
					getInstance().beginTransaction();
					InventariosArticulosDataBase inventariosArticulosDataBase = objectToObjectDataBase(inventarioArticulo);
					inventariosArticulosDataBase.update();
					
					// A non-zero AjusteDiferencia also records an adjustment row with that
					// quantity; for example, -3 writes an adjustment of -3 under the line's
					// six-part key. Comment and IdAjusteClase are left unset on that row.
					if (inventarioArticulo.AjusteDiferencia != 0)
					{
						InventarioArticuloAjuste inventarioArticuloAjuste = new InventarioArticuloAjuste();
						inventarioArticuloAjuste.CodEmpresa = inventarioArticulo.CodEmpresa;
						inventarioArticuloAjuste.TipoAlmacen = inventarioArticulo.TipoAlmacen;
						inventarioArticuloAjuste.IdAlmacen = inventarioArticulo.IdAlmacen;
						inventarioArticuloAjuste.Fecha = inventarioArticulo.Fecha;
						inventarioArticuloAjuste.IdInventario = inventarioArticulo.IdInventario;
						inventarioArticuloAjuste.IdArticulo = inventarioArticulo.IdArticulo;
						inventarioArticuloAjuste.Cantidad = inventarioArticulo.AjusteDiferencia;
						// writeInventarioArticuloAjusteInternal opens no transaction of its own,
						// so the line update and the new adjustment commit or roll back together.
						writeInventarioArticuloAjusteInternal(inventarioArticuloAjuste);
					}
					
					getInstance().commitTransaction();

					// Reset only after commit; if anything fails, the line keeps its previous
					// state.
					inventarioArticulo.PersistenceState = PersistenceStateEnum.UNMODIFIED;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventarioArticulo.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// Clears external errors before calling IsValid, so a check does not carry over errors
		/// added by an earlier one. The same pattern is used for adjustments and classifications.
		/// </summary>
		public bool isValidInventarioArticulo(InventarioArticulo inventarioArticulo)
		{
			inventarioArticulo.CleanExternalErrors();
			return inventarioArticulo.IsValid();
		}

		/// <summary>
		/// Removes one line by its six-part key in its own transaction. Its adjustments are not
		/// touched here, unlike deleteInventario, which clears them first.
		/// </summary>
		private void deleteInventarioArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			try
			{
				getInstance().beginTransaction();
				InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
				inventariosArticulosDataBase.setEmibCod(codEmpresa);
				inventariosArticulosDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosDataBase.setIdAlmacen(idAlmacen);
				inventariosArticulosDataBase.setFecha(fecha);
				inventariosArticulosDataBase.setIdInventario(idInventario);
				inventariosArticulosDataBase.setIdArticulo(idArticulo);
				inventariosArticulosDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// setDeleted runs only when the key-based delete returns normally, since that method
		/// throws OrathorException on any failure.
		/// </summary>
		private void deleteInventarioArticulo(InventarioArticulo inventarioArticulo)
		{
			deleteInventarioArticulo(inventarioArticulo.CodEmpresa, inventarioArticulo.TipoAlmacen, inventarioArticulo.IdAlmacen, inventarioArticulo.Fecha, inventarioArticulo.IdInventario, inventarioArticulo.IdArticulo);
			inventarioArticulo.setDeleted();
		}
		#endregion
		
		#region "Inventario Articulo Conversion"
		/// <summary>
		/// Dates are copied as stored, without the SpecifyKind step that the header conversion
		/// applies; the S/N flag is read the same way as for headers.
		/// </summary>
		private InventarioArticulo objectDataBaseToObject(InventariosArticulosDataBase inventariosArticulosDataBase)
		{
			InventarioArticulo inventarioArticulo = new InventarioArticulo();
			
			inventarioArticulo.CodEmpresa = inventariosArticulosDataBase.getEmibCod();
			inventarioArticulo.TipoAlmacen = inventariosArticulosDataBase.getTipoAlmacen();
			inventarioArticulo.IdAlmacen = inventariosArticulosDataBase.getIdAlmacen();
			inventarioArticulo.Fecha = inventariosArticulosDataBase.getFecha();
			inventarioArticulo.IdInventario = inventariosArticulosDataBase.getIdInventario();
			inventarioArticulo.IdArticulo = inventariosArticulosDataBase.getIdArticulo();
			inventarioArticulo.StockCalculado = inventariosArticulosDataBase.getStockCalculado();
			inventarioArticulo.StockReal = inventariosArticulosDataBase.getStockReal();
			inventarioArticulo.Valor = inventariosArticulosDataBase.getValor();
			inventarioArticulo.Moneda = inventariosArticulosDataBase.getMoneda();
			inventarioArticulo.MovimientosNoIncluidos = (inventariosArticulosDataBase.getMovimientosNoIncluidos() == "S" ? true : false);
			inventarioArticulo.FechaModificacion = inventariosArticulosDataBase.getFechaModificacion();
			inventarioArticulo.UsuarioModificacion = inventariosArticulosDataBase.getUsuarioModificacion();
			
			inventarioArticulo.PersistenceState = PersistenceStateEnum.UNMODIFIED;
			return inventarioArticulo;
		}

		/// <summary>
		/// Writes every line column from the object. The boolean goes back as S or N, and
		/// IdInventario and IdArticulo complete the six-part key.
		/// </summary>
		private InventariosArticulosDataBase objectToObjectDataBase(InventarioArticulo inventarioArticulo)
		{
			InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
			
			inventariosArticulosDataBase.setEmibCod(inventarioArticulo.CodEmpresa);
			inventariosArticulosDataBase.setTipoAlmacen(inventarioArticulo.TipoAlmacen);
			inventariosArticulosDataBase.setIdAlmacen(inventarioArticulo.IdAlmacen);
			inventariosArticulosDataBase.setFecha(inventarioArticulo.Fecha);
			inventariosArticulosDataBase.setIdInventario(inventarioArticulo.IdInventario);
			inventariosArticulosDataBase.setIdArticulo(inventarioArticulo.IdArticulo);
			inventariosArticulosDataBase.setStockCalculado(inventarioArticulo.StockCalculado);
			inventariosArticulosDataBase.setStockReal(inventarioArticulo.StockReal);
			inventariosArticulosDataBase.setValor(inventarioArticulo.Valor);
			inventariosArticulosDataBase.setMoneda(inventarioArticulo.Moneda);
			inventariosArticulosDataBase.setMovimientosNoIncluidos((inventarioArticulo.MovimientosNoIncluidos ? "S" : "N"));
			inventariosArticulosDataBase.setFechaModificacion(inventarioArticulo.FechaModificacion);
			inventariosArticulosDataBase.setUsuarioModificacion(inventarioArticulo.UsuarioModificacion);

			return inventariosArticulosDataBase;
		}
		#endregion

		#region "Inventario Articulo Ajuste"
		/// <summary>
		/// Lists every adjustment of one inventory line, identified by its six-part key. Count
		/// equals the number of adjustments returned.
		/// </summary>
		public BusinessReadResult<InventarioArticuloAjuste> processReadInventarioArticuloAjustesByArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			BusinessReadResult<InventarioArticuloAjuste> businessReadResult;
			try
			{
				BusinessContainer<InventarioArticuloAjuste> inventarioArticuloAjusteContainer = readInventarioArticuloAjustesByArticulo(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, idArticulo);
				businessReadResult = new BusinessReadResult<InventarioArticuloAjuste>();
				businessReadResult.Count = inventarioArticuloAjusteContainer.Count;
				
				foreach(InventarioArticuloAjuste inventario in inventarioArticuloAjusteContainer)
				{
					businessReadResult.Objects.Add(inventario);
				}
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los ajustes no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		private BusinessContainer<InventarioArticuloAjuste> readInventarioArticuloAjustesByArticulo(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo)
		{
			try
			{
				InventariosArticulosAjustesDataBaseContainer inventariosArticulosAjustesDataBaseContainer = new InventariosArticulosAjustesDataBaseContainer(dataBaseAccess);
				// The trailing 0 and 0 are the same two values that getAjusteDiferencia passes to
				// this reader.
				inventariosArticulosAjustesDataBaseContainer.readByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, idArticulo, 0, 0);

				BusinessContainer<InventarioArticuloAjuste> inventarioArticuloAjusteContainer = new BusinessContainer<InventarioArticuloAjuste>();
				foreach(InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase in inventariosArticulosAjustesDataBaseContainer)
				{
					InventarioArticuloAjuste inventarioArticuloAjuste = objectDataBaseToObject(inventariosArticulosAjustesDataBase);
					inventarioArticuloAjusteContainer.Add(inventarioArticuloAjuste);
				}
				return inventarioArticuloAjusteContainer;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// The key reported in both success and failure results has seven parts, ending with
		/// AdjustmentId.
		/// </summary>
		public BusinessResult processUpdateInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			BusinessResult businessResult;
			try
			{
				updateInventarioArticuloAjuste(inventarioArticuloAjuste);
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() }, 
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } }, commonAttributes.Translator.Translate("Ajuste de Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() }, 
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo actualizar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}

		/// <summary>
		/// Updates an existing adjustment under the seven-part key taken from the object.
		/// Validation clears external errors first and runs outside the try, so an invalid
		/// adjustment opens no transaction.
		/// </summary>
		private void updateInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			if (isValidInventarioArticuloAjuste(inventarioArticuloAjuste)) 
			{
				try
				{
					getInstance().beginTransaction();
					InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase = objectToObjectDataBase(inventarioArticuloAjuste);
					inventariosArticulosAjustesDataBase.update();
					getInstance().commitTransaction();

					inventarioArticuloAjuste.PersistenceState = PersistenceStateEnum.UNMODIFIED;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventarioArticuloAjuste.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// The success key is built after writeInventarioArticuloAjuste has copied the new IdAjuste
		/// onto the object, so AdjustmentId reports the allocated id. A failure result reports
		/// whatever IdAjuste the caller supplied.
		/// </summary>
		public BusinessResult processWriteInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			BusinessResult businessResult;
			try
			{
				writeInventarioArticuloAjuste(inventarioArticuloAjuste);
				
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() }, 
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } }, commonAttributes.Translator.Translate("Ajuste de Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() }, 
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo escribir, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// Public write path for a single adjustment. It validates, opens a transaction, allocates
		/// and writes through the internal helper, commits, and only then updates the caller's
		/// object.
		/// </summary>
		private void writeInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			if (isValidInventarioArticuloAjuste(inventarioArticuloAjuste)) 
			{
				try
				{
					getInstance().beginTransaction();
					long idAjuste = writeInventarioArticuloAjusteInternal(inventarioArticuloAjuste);
					getInstance().commitTransaction();
					
					// IdAjuste is copied onto the caller's object only after commit, so a failed
					// write leaves its previous value in place.
					inventarioArticuloAjuste.IdAjuste = idAjuste;
					inventarioArticuloAjuste.PersistenceState = PersistenceStateEnum.UNMODIFIED;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventarioArticuloAjuste.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// Allocates the next adjustment id for the six-part line key and writes the row, returning
		/// the id read back from the record. Any IdAjuste carried in by the object is overwritten
		/// by setIdAjuste. It opens no transaction itself; both callers,
		/// writeInventarioArticuloAjuste and updateInventarioArticulo, wrap it in theirs.
		/// </summary>
		private long writeInventarioArticuloAjusteInternal(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase = objectToObjectDataBase(inventarioArticuloAjuste);
			inventariosArticulosAjustesDataBase.setIdAjuste(inventariosArticulosAjustesDataBase.getNextIdAjuste(inventarioArticuloAjuste.CodEmpresa, inventarioArticuloAjuste.TipoAlmacen, inventarioArticuloAjuste.IdAlmacen, inventarioArticuloAjuste.Fecha, inventarioArticuloAjuste.IdInventario, inventarioArticuloAjuste.IdArticulo));
			inventariosArticulosAjustesDataBase.write();
			return inventariosArticulosAjustesDataBase.getIdAjuste();
		}
		
		/// <summary>
		/// Clears external errors before IsValid, matching the line validator, so each save judges
		/// the adjustment afresh.
		/// </summary>
		private bool isValidInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			inventarioArticuloAjuste.CleanExternalErrors();
			return inventarioArticuloAjuste.IsValid();
		}
		
		/// <summary>
		/// Deletion runs no validation, so there is a single catch and every failure gets the
		/// translated internal-error text, with the seven-part key from the object.
		/// </summary>
		public BusinessResult processDeleteInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			BusinessResult businessResult;
			try
			{
				deleteInventarioArticuloAjuste(inventarioArticuloAjuste);
				businessResult = new BusinessResult();
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() } );
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioArticuloAjuste>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "CompanyId", Value = inventarioArticuloAjuste.CodEmpresa }, 
					new FieldValuePair() { Name = "WarehouseType", Value = inventarioArticuloAjuste.TipoAlmacen }, 
					new FieldValuePair() { Name = "WarehouseId", Value = inventarioArticuloAjuste.IdAlmacen }, 
					new FieldValuePair() { Name = "Date", Value = inventarioArticuloAjuste.Fecha.ToShortDateString() }, 
					new FieldValuePair() { Name = "InventoryId", Value = inventarioArticuloAjuste.IdInventario.ToString() }, 
					new FieldValuePair() { Name = "ItemId", Value = inventarioArticuloAjuste.IdArticulo.ToString() }, 
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioArticuloAjuste.IdAjuste.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo borrar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// Removes one adjustment by its seven-part key in its own transaction.
		/// </summary>
		private void deleteInventarioArticuloAjuste(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, Int64 idInventario, Int64 idArticulo, Int64 idAjuste)
		{
			try
			{
				getInstance().beginTransaction();
				InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase = new InventariosArticulosAjustesDataBase(dataBaseAccess);
				inventariosArticulosAjustesDataBase.setEmibCod(codEmpresa);
				inventariosArticulosAjustesDataBase.setTipoAlmacen(tipoAlmacen);
				inventariosArticulosAjustesDataBase.setIdAlmacen(idAlmacen);
				inventariosArticulosAjustesDataBase.setFecha(fecha);
				inventariosArticulosAjustesDataBase.setIdInventario(idInventario);
				inventariosArticulosAjustesDataBase.setIdArticulo(idArticulo);
				inventariosArticulosAjustesDataBase.setIdAjuste(idAjuste);
				inventariosArticulosAjustesDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}
		
		/// <summary>
		/// setDeleted is reached only if the key-based delete returns without throwing.
		/// </summary>
		private void deleteInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			deleteInventarioArticuloAjuste(inventarioArticuloAjuste.CodEmpresa, inventarioArticuloAjuste.TipoAlmacen, inventarioArticuloAjuste.IdAlmacen, inventarioArticuloAjuste.Fecha, inventarioArticuloAjuste.IdInventario, inventarioArticuloAjuste.IdArticulo, inventarioArticuloAjuste.IdAjuste);
			inventarioArticuloAjuste.setDeleted();
		}
		
		/// <summary>
		/// Public helper that returns AjusteInventario minus the sum of Cantidad over the line's
		/// recorded adjustments. Example: AjusteInventario 10 with adjustments 4 and 3 gives 3;
		/// with adjustments 4 and 8 it gives -2.
		/// </summary>
		public decimal getAjusteDiferencia(InventarioArticulo inventarioArticulo)
		{
			try
			{
				InventariosArticulosAjustesDataBaseContainer inventariosArticulosAjustesDataBaseContainer = new InventariosArticulosAjustesDataBaseContainer(dataBaseAccess);
				inventariosArticulosAjustesDataBaseContainer.readByFilters(inventarioArticulo.CodEmpresa, inventarioArticulo.TipoAlmacen, inventarioArticulo.IdAlmacen, inventarioArticulo.Fecha, inventarioArticulo.IdInventario, inventarioArticulo.IdArticulo, 0, 0);
				// The starting value is the line's AjusteInventario. The adjustment rows are read
				// with the line's six-part key.
				decimal resultado = inventarioArticulo.AjusteInventario;
				// With no adjustment rows, the result is the full AjusteInventario.
				if (inventariosArticulosAjustesDataBaseContainer.Count > 0)
				{
					decimal total = 0;
					foreach(InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase in inventariosArticulosAjustesDataBaseContainer)
					{
						// Quantities are summed as decimals, so negative adjustments reduce the
						// total; for example, 4 and -1 sum to 3.
						total = total + inventariosArticulosAjustesDataBase.getCantidad();
					}
					resultado = inventarioArticulo.AjusteInventario - total;
				}
				return resultado;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}		
		#endregion
		
		#region "Inventario Articulo Ajuste Conversion"
		/// <summary>
		/// Copies every adjustment column, including the seven-part key, comment and adjustment
		/// class, and marks the object UNMODIFIED.
		/// </summary>
		private InventarioArticuloAjuste objectDataBaseToObject(InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase)
		{
			InventarioArticuloAjuste inventarioArticuloAjuste = new InventarioArticuloAjuste();
			
			inventarioArticuloAjuste.CodEmpresa = inventariosArticulosAjustesDataBase.getEmibCod();
			inventarioArticuloAjuste.TipoAlmacen = inventariosArticulosAjustesDataBase.getTipoAlmacen();
			inventarioArticuloAjuste.IdAlmacen = inventariosArticulosAjustesDataBase.getIdAlmacen();
			inventarioArticuloAjuste.Fecha = inventariosArticulosAjustesDataBase.getFecha();
			inventarioArticuloAjuste.IdInventario = inventariosArticulosAjustesDataBase.getIdInventario();
			inventarioArticuloAjuste.IdArticulo = inventariosArticulosAjustesDataBase.getIdArticulo();
			inventarioArticuloAjuste.IdAjuste = inventariosArticulosAjustesDataBase.getIdAjuste();
			inventarioArticuloAjuste.Cantidad = inventariosArticulosAjustesDataBase.getCantidad();
			inventarioArticuloAjuste.Comentario = inventariosArticulosAjustesDataBase.getComentario();
			inventarioArticuloAjuste.IdAjusteClase = inventariosArticulosAjustesDataBase.getIdAjusteClase();
			inventarioArticuloAjuste.FechaModificacion = inventariosArticulosAjustesDataBase.getFechaModificacion();
			inventarioArticuloAjuste.UsuarioModificacion = inventariosArticulosAjustesDataBase.getUsuarioModificacion();
			
			inventarioArticuloAjuste.PersistenceState = PersistenceStateEnum.UNMODIFIED;
			return inventarioArticuloAjuste;
		}

		/// <summary>
		/// Mirror of the conversion above. IdAjuste is copied too, but the write path replaces it
		/// with a freshly allocated id.
		/// </summary>
		private InventariosArticulosAjustesDataBase objectToObjectDataBase(InventarioArticuloAjuste inventarioArticuloAjuste)
		{
			InventariosArticulosAjustesDataBase inventariosArticulosAjustesDataBase = new InventariosArticulosAjustesDataBase(dataBaseAccess);
			
			inventariosArticulosAjustesDataBase.setEmibCod(inventarioArticuloAjuste.CodEmpresa);
			inventariosArticulosAjustesDataBase.setTipoAlmacen(inventarioArticuloAjuste.TipoAlmacen);
			inventariosArticulosAjustesDataBase.setIdAlmacen(inventarioArticuloAjuste.IdAlmacen);
			inventariosArticulosAjustesDataBase.setFecha(inventarioArticuloAjuste.Fecha);
			inventariosArticulosAjustesDataBase.setIdInventario(inventarioArticuloAjuste.IdInventario);
			inventariosArticulosAjustesDataBase.setIdArticulo(inventarioArticuloAjuste.IdArticulo);
			inventariosArticulosAjustesDataBase.setIdAjuste(inventarioArticuloAjuste.IdAjuste);
			inventariosArticulosAjustesDataBase.setCantidad(inventarioArticuloAjuste.Cantidad);
			inventariosArticulosAjustesDataBase.setComentario(inventarioArticuloAjuste.Comentario);
			inventariosArticulosAjustesDataBase.setIdAjusteClase(inventarioArticuloAjuste.IdAjusteClase);
			inventariosArticulosAjustesDataBase.setFechaModificacion(inventarioArticuloAjuste.FechaModificacion);
			inventariosArticulosAjustesDataBase.setUsuarioModificacion(inventarioArticuloAjuste.UsuarioModificacion);

			return inventariosArticulosAjustesDataBase;
		}
		#endregion
		
		#region "Inventario Articulo Ajuste Clasificacion"
		/// <summary>
		/// Reads one adjustment class by id into a single-object result whose Count is set to 1.
		/// </summary>
		public BusinessReadResult<InventarioAjusteClasificacion> processReadInventarioAjusteClasificacion(Int64 idAjusteClase)
		{
			BusinessReadResult<InventarioAjusteClasificacion> businessReadResult;
			try
			{
				InventarioAjusteClasificacion inventarioAjusteClasificacion = readInventarioAjusteClasificacion(idAjusteClase);
				businessReadResult = new BusinessReadResult<InventarioAjusteClasificacion>();
				businessReadResult.Count = 1;
				businessReadResult.Objects.Add(inventarioAjusteClasificacion);
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessReadResult(commonAttributes.Translator.Translate("El ajuste no pudo leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Looks up a class by id alone and returns null when read() reports no row.
		/// </summary>
		private InventarioAjusteClasificacion readInventarioAjusteClasificacion(Int64 idAjusteClase)
		{
			try
			{
				InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase = new InventariosAjustesClasificacionDataBase(dataBaseAccess);
				inventariosAjustesClasificacionDataBase.setIdAjusteClase(idAjusteClase);
				if (! inventariosAjustesClasificacionDataBase.read()) 		
					return null;

				return objectDataBaseToObject(inventariosAjustesClasificacionDataBase);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Count-only companion of processReadInventarioAjusteClasificacionByFilter, filtered by
		/// search text and the active flag.
		/// </summary>
		public BusinessReadResult<InventarioAjusteClasificacion> processCountInventarioAjusteClasificacionByFilter(String searchText, Boolean isActivo)
		{
			BusinessReadResult<InventarioAjusteClasificacion> businessReadResult;
			try
			{
				int count = countInventarioAjusteClasificacionByFilter(searchText, isActivo);
				businessReadResult = new BusinessReadResult<InventarioAjusteClasificacion>();
				businessReadResult.Count = count;
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los ajustes no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Both filters go to the container's countByFilter unchanged.
		/// </summary>
		private Int32 countInventarioAjusteClasificacionByFilter(String searchText, Boolean isActivo)
		{
			try
			{
				InventariosAjustesClasificacionDataBaseContainer inventariosAjustesClasificacionDataBaseContainer = new InventariosAjustesClasificacionDataBaseContainer(dataBaseAccess);
				return inventariosAjustesClasificacionDataBaseContainer.countByFilter(searchText, isActivo);
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// Reads one begin/end window of classes with the same filters as the count. Count is the
		/// number of classes read.
		/// </summary>
		public BusinessReadResult<InventarioAjusteClasificacion> processReadInventarioAjusteClasificacionByFilter(String searchText, Boolean isActivo, int begin, int end)
		{
			BusinessReadResult<InventarioAjusteClasificacion> businessReadResult;
			try
			{
				BusinessContainer<InventarioAjusteClasificacion> inventarioAjusteClasificacionContainer = readInventarioAjusteClasificacionByFilter(searchText, isActivo, begin, end);
				businessReadResult = new BusinessReadResult<InventarioAjusteClasificacion>();
				businessReadResult.Count = inventarioAjusteClasificacionContainer.Count;
				foreach(InventarioAjusteClasificacion inventario in inventarioAjusteClasificacionContainer)
				{
					businessReadResult.Objects.Add(inventario);
				}
				businessReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessReadResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los ajustes no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
			}
			return businessReadResult;
		}
		
		/// <summary>
		/// Each row is converted directly into the result container, in the order the container
		/// yields the rows.
		/// </summary>
		private BusinessContainer<InventarioAjusteClasificacion> readInventarioAjusteClasificacionByFilter(String searchText, Boolean isActivo, int begin, int end)
		{
			try
			{
				InventariosAjustesClasificacionDataBaseContainer inventariosAjustesClasificacionDataBaseContainer = new InventariosAjustesClasificacionDataBaseContainer(dataBaseAccess);
				inventariosAjustesClasificacionDataBaseContainer.readByFilter(searchText, isActivo, begin, end);

				BusinessContainer<InventarioAjusteClasificacion> inventarioAjusteClasificacionContainer = new BusinessContainer<InventarioAjusteClasificacion>();
				foreach(InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase in inventariosAjustesClasificacionDataBaseContainer)
				{
					inventarioAjusteClasificacionContainer.Add(objectDataBaseToObject(inventariosAjustesClasificacionDataBase));
				}
				return inventarioAjusteClasificacionContainer;
			}
			catch (PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			} 
		}
		
		/// <summary>
		/// The key reported in both results is only AdjustmentId, holding the class id.
		/// </summary>
		public BusinessResult processUpdateInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			BusinessResult businessResult;
			try
			{
				updateInventarioAjusteClasificacion(inventarioAjusteClasificacion);
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } }, commonAttributes.Translator.Translate("Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo actualizar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}

		/// <summary>
		/// Updates an existing class by its id. Validation runs outside the try, so an invalid
		/// class throws before a transaction opens.
		/// </summary>
		private void updateInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			if (isValidInventarioAjusteClasificacion(inventarioAjusteClasificacion)) 
			{
				try
				{
					getInstance().beginTransaction();
					InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase = objectToObjectDataBase(inventarioAjusteClasificacion);
					inventariosAjustesClasificacionDataBase.update();
					getInstance().commitTransaction();

					inventarioAjusteClasificacion.PersistenceState = PersistenceStateEnum.UNMODIFIED;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventarioAjusteClasificacion.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// The success key is built after writeInventarioAjusteClasificacion copies the new id onto
		/// the object, so AdjustmentId reports the allocated class id.
		/// </summary>
		public BusinessResult processWriteInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			BusinessResult businessResult;
			try
			{
				writeInventarioAjusteClasificacion(inventarioAjusteClasificacion);
				businessResult = new BusinessResult();

				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (InvalidObjectException ex)
			{
				businessResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } }, commonAttributes.Translator.Translate("Inventario inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo escribir, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// Inserts a new class. The id is allocated inside the transaction, the row is written, the
		/// transaction commits, and only then is the caller's object updated.
		/// </summary>
		private void writeInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			if (isValidInventarioAjusteClasificacion(inventarioAjusteClasificacion)) 
			{
				try
				{
					getInstance().beginTransaction();
					InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase = objectToObjectDataBase(inventarioAjusteClasificacion);
					// getNextId takes no arguments, unlike the header and adjustment allocators,
					// and replaces whatever IdAjusteClase the conversion copied from the object.
					inventariosAjustesClasificacionDataBase.setIdAjusteClase(inventariosAjustesClasificacionDataBase.getNextId());
					inventariosAjustesClasificacionDataBase.write();
					getInstance().commitTransaction();
					
					// The id is copied back only after commit, so a failed write leaves the
					// object's id unchanged.
					inventarioAjusteClasificacion.IdAjusteClase = inventariosAjustesClasificacionDataBase.getIdAjusteClase();
					inventarioAjusteClasificacion.PersistenceState = PersistenceStateEnum.UNMODIFIED;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex); 
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
			else
			{
				throw new InvalidObjectException(inventarioAjusteClasificacion.GetBrokenRules());
			}
		}
		
		/// <summary>
		/// Clears external errors before IsValid, so every save of a class judges it afresh.
		/// </summary>
		private bool isValidInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			inventarioAjusteClasificacion.CleanExternalErrors();
			return inventarioAjusteClasificacion.IsValid();
		}
		
		/// <summary>
		/// Deletion runs no validation, so there is a single catch and every failure gets the
		/// translated internal-error text.
		/// </summary>
		public BusinessResult processDeleteInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			BusinessResult businessResult;
			try
			{
				deleteInventarioAjusteClasificacion(inventarioAjusteClasificacion);
				businessResult = new BusinessResult();
				businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } );
				businessResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				businessResult = BusinessResultHelper<InventarioAjusteClasificacion>.GetBusinessResult(new List<FieldValuePair> {
					new FieldValuePair() { Name = "AdjustmentId", Value = inventarioAjusteClasificacion.IdAjusteClase.ToString() } }, commonAttributes.Translator.Translate("El ajuste no se pudo borrar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
			}
			return businessResult;			
		}
		
		/// <summary>
		/// Removes a class by id in its own transaction. Adjustments that reference the class
		/// through IdAjusteClase are not touched here.
		/// </summary>
		private void deleteInventarioAjusteClasificacion(Int64 idAjusteClase)
		{
			try
			{
				getInstance().beginTransaction();
				InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase = new InventariosAjustesClasificacionDataBase(dataBaseAccess);
				inventariosAjustesClasificacionDataBase.setIdAjusteClase(idAjusteClase);
				inventariosAjustesClasificacionDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex); 
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}
		
		/// <summary>
		/// setDeleted is reached only if the id-based delete returns without throwing.
		/// </summary>
		private void deleteInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			deleteInventarioAjusteClasificacion(inventarioAjusteClasificacion.IdAjusteClase);
			inventarioAjusteClasificacion.setDeleted();
		}
		#endregion
		
		#region "Inventario Articulo Ajuste Clasificacion Conversion"
		/// <summary>
		/// Copies id and name. Activo becomes true only for the exact string S, and the object is
		/// marked UNMODIFIED.
		/// </summary>
		private InventarioAjusteClasificacion objectDataBaseToObject(InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase)
		{
			InventarioAjusteClasificacion inventarioAjusteClasificacion = new InventarioAjusteClasificacion();
			
			inventarioAjusteClasificacion.IdAjusteClase = inventariosAjustesClasificacionDataBase.getIdAjusteClase();
			inventarioAjusteClasificacion.Nombre = inventariosAjustesClasificacionDataBase.getNombre();
			inventarioAjusteClasificacion.Activo = (inventariosAjustesClasificacionDataBase.getActivo() == "S" ? true : false);
			
			inventarioAjusteClasificacion.PersistenceState = PersistenceStateEnum.UNMODIFIED;
			return inventarioAjusteClasificacion;
		}

		/// <summary>
		/// Writes id, name and the active flag as S or N, the inverse of the mapping in the
		/// conversion above.
		/// </summary>
		private InventariosAjustesClasificacionDataBase objectToObjectDataBase(InventarioAjusteClasificacion inventarioAjusteClasificacion)
		{
			InventariosAjustesClasificacionDataBase inventariosAjustesClasificacionDataBase = new InventariosAjustesClasificacionDataBase(dataBaseAccess);
			
			inventariosAjustesClasificacionDataBase.setIdAjusteClase(inventarioAjusteClasificacion.IdAjusteClase);
			inventariosAjustesClasificacionDataBase.setNombre(inventarioAjusteClasificacion.Nombre);
			inventariosAjustesClasificacionDataBase.setActivo((inventarioAjusteClasificacion.Activo ? "S" : "N"));

			return inventariosAjustesClasificacionDataBase;
		}
		#endregion
	}
	
}
