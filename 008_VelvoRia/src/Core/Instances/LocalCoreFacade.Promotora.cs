using System;
using System.Collections;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Promotora;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.Instances
{
	/// <summary>
	/// Clase principal LocalCoreFacade para la capa de negocio.
	/// La fachada es la encargada de coordinar todas las peticiones de los clientes hacia los controladores
	/// que componen la capa de negocio.
	/// </summary>
	internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
	{
		#region Métodos de acceso a la capa de negocios

		#region Métodos SubcontrataDet
		/// <summary>
		/// Crea una instancia válida de SubcontrataDet.
		/// </summary>
		/// <returns>Instancia válida de
		///  SubcontrataDet.</returns>
		public SubcontrataDet createSubcontrataDet()
		{
			return getSubcontrataDetController().createSubcontrataDet();
		}

		/// <summary>
		/// Comprueba si existe el SubcontrataDet en la entidad SUBC_DET.
		/// </summary>
		/// <param name="codProveedor">Código de proveedor.</param>
		/// <param name="nroFactura">Número de factura.</param>
		/// <param name="fecha">Fecha.</param>
		/// <param name="codCapitulo">Código de capitulo.</param>
		/// <param name="codDescompuesto">Código de descompuesto.</param>
		/// <param name="tipoSubc">Tipo de subcontrata.</param>
		/// <param name="tipoDoc">Tipo de documento.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsSubcontrataDet(int codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto, String tipoSubc, String tipoDoc)
		{
			return getSubcontrataDetController().existsSubcontrataDet(codProveedor, nroFactura, fecha, codCapitulo, codDescompuesto, tipoSubc, tipoDoc);
		}

		/// <summary>
		/// Obtiene una instancia válida de SubcontrataDet a partir de la base de datos.
		/// </summary>
		/// <param name="codProveedor">Código de proveedor.</param>
		/// <param name="nroFactura">Número de factura.</param>
		/// <param name="fecha">Fecha.</param>
		/// <param name="codCapitulo">Código de capitulo.</param>
		/// <param name="codDescompuesto">Código de descompuesto.</param>
		/// <param name="tipoSubc">Tipo de subcontrata.</param>
		/// <param name="tipoDoc">Tipo de documento.</param>
		/// <returns>Instancia válida de SubcontrataDet.
		///  </returns>
		public SubcontrataDet readSubcontrataDet(int codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto, String tipoSubc, String tipoDoc)
		{
			return getSubcontrataDetController().readSubcontrataDet(codProveedor, nroFactura, fecha, codCapitulo, codDescompuesto, tipoSubc, tipoDoc);
		}

		/// <summary>
		/// Actualiza el SubcontrataDet en la entidad SUBC_DET.
		/// </summary>
		/// <param name="subcontrataDet">SubcontrataDet.</param>
		public void updateSubcontrataDet(SubcontrataDet subcontrataDet)
		{
			getSubcontrataDetController().updateSubcontrataDet(subcontrataDet);
		}

		/// <summary>
		/// Inserta el SubcontrataDet en la entidad SUBC_DET.
		/// </summary>
		/// <param name="subcontrataDet">SubcontrataDet.</param>
		public void writeSubcontrataDet(SubcontrataDet subcontrataDet)
		{
			getSubcontrataDetController().writeSubcontrataDet(subcontrataDet);
		}

		/// <summary>
		/// Borra el SubcontrataDet de la entidad SUBC_DET.
		/// </summary>
		/// <param name="codProveedor">Código de proveedor.</param>
		/// <param name="nroFactura">Número de factura.</param>
		/// <param name="fecha">Fecha.</param>
		/// <param name="codCapitulo">Código de capitulo.</param>
		/// <param name="codDescompuesto">Código de descompuesto.</param>
		/// <param name="tipoSubc">Tipo de subcontrata.</param>
		/// <param name="tipoDoc">Tipo de documento.</param>
		public void deleteSubcontrataDet(int codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto, String tipoSubc, String tipoDoc)
		{
			getSubcontrataDetController().deleteSubcontrataDet(codProveedor, nroFactura, fecha, codCapitulo, codDescompuesto, tipoSubc, tipoDoc);
		}

		/// <summary>
		/// Borra el SubcontrataDet de la entidad SUBC_DET.
		/// </summary>
		/// <param name="subcontrataDet">SubcontrataDet.</param>
		public void deleteSubcontrataDet(SubcontrataDet subcontrataDet)
		{
			getSubcontrataDetController().deleteSubcontrataDet(subcontrataDet);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia SubcontrataDet. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="subcontrataDet">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockSubcontrataDet(SubcontrataDet subcontrataDet, bool bUpdate)
		{
			return getSubcontrataDetController().lockSubcontrataDet(subcontrataDet, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias SubcontrataDet para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias SubcontrataDet.</returns>
		public BusinessContainer<SubcontrataDet> readSubcontrataDet(String searchText, int rows)
		{
			return getSubcontrataDetController().readSubcontrataDet(searchText, rows);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias SubcontrataDet filtradas por cap, des y fecha.
		/// </summary>
		/// <param name="sObrCod">Código de obra.</param>
		/// <param name="sTPreCod">Tipo de presupuesto.</param>
		/// <param name="sCapCod">Código de capitulo.</param>
		/// <param name="sDesCod">Código de descompuesto.</param>
		/// <param name="fechaIni">Fecha inicial.</param>
		/// <param name="fechaFin">Fecha final.</param>
		/// <returns>Devuelve un contenedor de instancias SubcontrataDet.</returns>
		public BusinessContainer<SubcontrataDet> readSubcontrataDet(String sObrCod, String sTPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin)
		{
			return getSubcontrataDetController().readSubcontrataDet(sObrCod, sTPreCod, sCapCod, sDesCod, fechaIni, fechaFin);
		}

		/// <summary>
		/// Obtiene la suma de las unidades de mediciones de certificación de cliente filtradas por obra, tipo presupuesto y fecha.
		/// </summary>
		/// <param name="sObrCod">Código de obra.</param>
		/// <param name="sTPreCod">Tipo de presupuesto.</param>
		/// <param name="fechaIni">Fecha inicial.</param>
		/// <param name="fechaFin">Fecha final.</param>
		/// <returns>Devuelve la suma de las unidades de mediciones de certificación de cliente filtradas por obra, tipo presupuesto y fecha.</returns>
		public decimal readSubcontrataDet(String sObrCod, String sTPreCod, DateTime fechaIni, DateTime fechaFin)
		{
			return getSubcontrataDetController().readSubcontrataDet(sObrCod, sTPreCod, fechaIni, fechaFin);
		}

		/// <summary>
		/// Devuelve un array con los dos campos que componen la clave primaria de la tabla, código de proveedor de compra 
		/// y número de factura.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Claves primarias del registro.</returns>
		public String[][] getKeysSubcontrataDet()
		{
			return getSubcontrataDetController().getKeysSubcontrataDet();
		}

		/// <summary>
		/// Obtiene el controlador de subcontratas.
		/// </summary>
		/// <returns>Controlador de subcontratas.</returns>
		public SubContratasController getSubContratasController()
		{
			// The controller is created on first request and kept under this key, so every later
			// call in the session reuses the same instance and its state. The key must match the
			// one used in Add below, or a new controller would be built on each call.
			if (controllersInstances.Contains("SubContratasController"))
			{
				// The cast relies on this key only ever holding a SubContratasController, which
				// holds as long as only this method adds it.
				return (SubContratasController)controllersInstances["SubContratasController"];
			}
			else
			{
				// Cuando nos pidan el controller por primera vez lo creamos
				SubContratasController subContratasController = new SubContratasController(dataBaseAccess, commonAttributes);
				// Lo añadimos a la lista de instancias
				controllersInstances.Add("SubContratasController", subContratasController);
				// The instance just stored is returned, so the first caller and later callers
				// share one object.
				return subContratasController;
			}
		}

		/// <summary>
		/// Obtiene los datos comparativos por proveedor de cada descompuesto incluido en el capitulo y consumidor indicado
		/// </summary>
		/// <param name="codObra">Código de la obra.</param>
		/// <param name="codCapitulo">Código de capitulo.</param>
		/// <param name="codTipoElemento">Código del tipo de elemento.</param>
		/// <returns>Devuelve los datos comparativos por proveedor de cada descompuesto incluido en el capitulo y consumidor indicado.</returns>
		public Hashtable getReporteComparativoProveedores(String codObra, String codCapitulo, String codTipoElemento)
		{
			// The comparison report goes through the subcontract controller, not the
			// SubcontrataDet controller used by the rest of this region.
			return getSubContratasController().getReporteComparativoProveedores(codObra, codCapitulo, codTipoElemento);
		}

		#endregion Métodos SubcontrataDet


		#region Métodos TipoPresupuesto
		/// <summary>
		/// Devuelve el controlador de tipo de presupuesto.
		/// Este debe ser único para cualquier sesión abierta.
		/// </summary>
		/// <returns>Controlador de tipo de presupuesto.</returns>
		public TipoPresupuestoController getTipoPresupuestoController()
		{
			// The budget-type controller is cached under its class name, so all budget-type calls
			// in the session share one instance.
			if (controllersInstances.Contains("TipoPresupuestoController"))
			{
				// The cast is valid only because this key is written solely by this method with a
				// TipoPresupuestoController.
				return (TipoPresupuestoController)controllersInstances["TipoPresupuestoController"];
			}
			else
			{
				// Cuando nos pidan el controller por primera vez lo creamos
				TipoPresupuestoController tipoPresupuestoController = new TipoPresupuestoController(dataBaseAccess, commonAttributes);
				// Lo añadimos a la lista de instancias
				controllersInstances.Add("TipoPresupuestoController", tipoPresupuestoController);
				// The stored instance is returned, so the first call and later calls get the same
				// object.
				return tipoPresupuestoController;
			}
		}
		/// <summary>
		/// Crea una instancia válida de TipoPresupuesto.
		/// </summary>
		/// <returns>Instancia válida de
		///  TipoPresupuesto.</returns>
		public TipoPresupuesto createTipoPresupuesto()
		{
			return getTipoPresupuestoController().createTipoPresupuesto();
		}

		/// <summary>
		/// Comprueba si existe el TipoPresupuesto en la entidad SHMT36.
		/// </summary>
		/// <param name="codigo">Código.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsTipoPresupuesto(String codigo)
		{
			return getTipoPresupuestoController().existsTipoPresupuesto(codigo);
		}

		/// <summary>
		/// Obtiene una instancia válida de TipoPresupuesto a partir de la base de datos.
		/// </summary>
		/// <param name="codigo">Código.</param>
		/// <returns>Instancia válida de TipoPresupuesto.
		///  </returns>
		public TipoPresupuesto readTipoPresupuesto(String codigo)
		{
			return getTipoPresupuestoController().readTipoPresupuesto(codigo);
		}

		/// <summary>
		/// Returns code and description pairs that match the search text, limited to the given
		/// number of rows.
		/// </summary>
		public String[][] getTipoPresupuestoByDesc(String searchText, int rows)
		{
			return getTipoPresupuestoController().getTipoPresupuestoByDesc(searchText, rows);
		}

		/// <summary>
		/// Actualiza el TipoPresupuesto en la entidad SHMT36.
		/// </summary>
		/// <param name="tipoPresupuesto">TipoPresupuesto.</param>
		public void updateTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
		{
			getTipoPresupuestoController().updateTipoPresupuesto(tipoPresupuesto);
		}

		/// <summary>
		/// Inserta el TipoPresupuesto en la entidad SHMT36.
		/// </summary>
		/// <param name="tipoPresupuesto">TipoPresupuesto.</param>
		public void writeTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
		{
			getTipoPresupuestoController().writeTipoPresupuesto(tipoPresupuesto);
		}

		/// <summary>
		/// Borra el TipoPresupuesto de la entidad SHMT36.
		/// </summary>
		/// <param name="codigo">Código.</param>
		public void deleteTipoPresupuesto(String codigo)
		{
			getTipoPresupuestoController().deleteTipoPresupuesto(codigo);
		}

		/// <summary>
		/// Borra el TipoPresupuesto de la entidad SHMT36.
		/// </summary>
		/// <param name="tipoPresupuesto">TipoPresupuesto.</param>
		public void deleteTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
		{
			getTipoPresupuestoController().deleteTipoPresupuesto(tipoPresupuesto);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia TipoPresupuesto. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="tipoPresupuesto">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockTipoPresupuesto(TipoPresupuesto tipoPresupuesto, bool bUpdate)
		{
			return getTipoPresupuestoController().lockTipoPresupuesto(tipoPresupuesto, bUpdate);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysTipoPresupuesto()
		{
			return getTipoPresupuestoController().getKeysTipoPresupuesto();
		}

		/// <summary>
		/// Obtiene el total de filas que coincidan con el texto de búsqueda especificado. La búsqueda de todos los registros
		/// que coinciden con el texto se realiza en todos los campos de la tabla.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <returns>Total de filas.</returns>
		public int countTipoPresupuestoByFilter(String searchText)
		{
			return getTipoPresupuestoController().countTipoPresupuestoByFilter(searchText);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias TipoPresupuesto para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias TipoPresupuesto.</returns>
		public BusinessContainer<TipoPresupuesto> readTipoPresupuesto(String searchText, int rows)
		{
			return getTipoPresupuestoController().readTipoPresupuesto(searchText, rows);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias TipoPresupuesto para los registros que queden después de paginar una consulta que coincida con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="begin">Valor del índice del registro donde comenzará la paginación.</param>
		/// <param name="end">Valor del índice del registro donde acabará la paginación.</param>
		/// <returns>Devuelve un contenedor de instancias TipoPresupuesto.</returns>
		public BusinessContainer<TipoPresupuesto> readTipoPresupuestoByFilterPagination(String searchText, int begin, int end)
		{
			return getTipoPresupuestoController().readTipoPresupuestoByFilterPagination(searchText, begin, end);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias TipoPresupuesto para los tipos de presupuestos por defecto
		/// </summary>
		/// <returns></returns>
		public BusinessContainer<TipoPresupuesto> ReadTiposPresupuestoPorDefecto()
		{
			return getTipoPresupuestoController().ReadTiposPresupuestoPorDefecto();
		}

		/// <summary>
		/// Busca en la tabla los tipos de presupuestos cuyos campos coincidan con searchText.
		/// </summary>
		/// <param name="searchText">texto por el que filtrar</param>
		/// <returns>contenedor con los tipos de presupuesto encontrados</returns>
		public BusinessContainer<TipoPresupuesto> ReadTiposPresupuestoByFilter(String searchText)
		{
			return getTipoPresupuestoController().ReadTiposPresupuestoByFilter(searchText);
		}

		/// <summary>
		/// Devuelve todos los tipos de presupuesto que hay en el sistema
		/// </summary>
		/// <returns>Array con los tipos de presupuesto cargados desde la base de datos</returns>
		public BusinessContainer<TipoPresupuesto> ReadTiposPresupuesto()
		{
			return getTipoPresupuestoController().ReadTiposPresupuesto();
		}

		/// <summary>
		/// Salva los tipos de presupuesto pasados como parámetro
		/// </summary>
		/// <param name="tipospresupuesto">tipos de presupuesto</param>
		/// <param name="codigoTipoPresupuestoCosto">codigo del tipo de presupuesto de costes</param>
		/// <param name="codigoTipoPresupuestoCertificacion">codigo del tipo de presupuesto de certificación</param>
		/// <returns></returns>
		public BusinessContainer<TipoPresupuesto> SaveTiposPresupuesto(BusinessContainer<TipoPresupuesto> tipospresupuesto, String codigoTipoPresupuestoCosto, String codigoTipoPresupuestoCertificacion)
		{
			// Passes through the two codes that mark the cost budget type and the certification
			// budget type along with the container. The returned container comes from the
			// controller and may differ from the one passed in.
			return getTipoPresupuestoController().SaveTiposPresupuesto(tipospresupuesto, codigoTipoPresupuestoCosto, codigoTipoPresupuestoCertificacion);
		}

		/// <summary>
		/// Obtiene una instancia válida de TipoPresupuesto a partir de un código y una descripción
		/// </summary>
		/// <param name="sCodigo">código identificador del tipo de presupuesto</param>
		/// <param name="sDesc">descripción del tipo de presupuesto</param> 
		/// <returns></returns>
		public TipoPresupuesto readTipoPresupuestoByCodeDesc(String sCodigo, String sDesc)
		{
			return getTipoPresupuestoController().readTipoPresupuestoByCodeDesc(sCodigo, sDesc);
		}
		#endregion Métodos TipoPresupuesto

		#region Métodos Unidad
		/// <summary>
		/// Devuelve el controlador de lineas de medición.<br/>
		/// Este debe ser único para cualquier sesión abierta.
		/// </summary>
		/// <returns>Controlador de lineas de medición.</returns>
		public UnidadController getUnidadController()
		{
			// This key starts with a lowercase letter, unlike the other controller keys. The
			// lookup, the cast and the Add must all use this exact spelling, or a second
			// controller would be created.
			if (controllersInstances.Contains("unidadController"))
			{
				// The cast holds only while "unidadController" is added solely by this method.
				return (UnidadController)controllersInstances["unidadController"];
			}
			else
			{
				// Cuando nos pidan el controller por primera vez lo creamos
				UnidadController unidadController = new UnidadController(dataBaseAccess, commonAttributes);
				// Lo añadimos a la lista de instancias
				controllersInstances.Add("unidadController", unidadController);
				// The instance just stored is returned, so measurement-line calls share one
				// controller.
				return unidadController;
			}
		}
		/// <summary>
		/// Crea una instancia válida de Unidad.
		/// </summary>
		/// <returns>Instancia válida de
		///  Unidad.</returns>
		public Unidad createUnidad()
		{
			return getUnidadController().createUnidad();
		}

		/// <summary>
		/// Comprueba si existe el Unidad en la entidad SHMT35.
		/// </summary>
		/// <param name="obrCod">Codigo de la obra.</param>
		/// <param name="tPreCod">Tipo de precio.</param>
		/// <param name="capCod">Código del capítulo.</param>
		/// <param name="parDesCon">Indica si es capitulo o descompuesto.</param>
		/// <param name="parDesCod">Código del capitulo/descompuesto.</param>
		/// <param name="medLNum">Número de la línea.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public Boolean existsUnidad(String obrCod, String tPreCod, String capCod, int parDesCon, String parDesCod, int medLNum)
		{
			return getUnidadController().existsUnidad(obrCod, tPreCod, capCod, parDesCon, parDesCod, medLNum);
		}

		/// <summary>
		/// Obtiene una instancia válida de Unidad a partir de la base de datos.
		/// </summary>
		/// <param name="obrCod">Codigo de la obra.</param>
		/// <param name="tPreCod">Tipo de precio.</param>
		/// <param name="capCod">Código del capítulo.</param>
		/// <param name="parDesCon">Indica si es capitulo o descompuesto.</param>
		/// <param name="parDesCod">Código del capitulo/descompuesto.</param>
		/// <param name="medLNum">Número de la línea.</param>
		/// <returns>Instancia válida de Unidad.
		///  </returns>
		public Unidad readUnidad(String obrCod, String tPreCod, String capCod, int parDesCon, String parDesCod, int medLNum)
		{
			return getUnidadController().readUnidad(obrCod, tPreCod, capCod, parDesCon, parDesCod, medLNum);
		}

		/// <summary>
		/// Actualiza el Unidad en la entidad SHMT35.
		/// </summary>
		/// <param name="unidad">Unidad.</param>
		public void updateUnidad(Unidad unidad)
		{
			getUnidadController().updateUnidad(unidad);
		}

		/// <summary>
		/// Inserta el Unidad en la entidad SHMT35.
		/// </summary>
		/// <param name="unidad">Unidad.</param>
		public void writeUnidad(Unidad unidad)
		{
			getUnidadController().writeUnidad(unidad);
		}

		/// <summary>
		/// Borra el Unidad de la entidad SHMT35.
		/// </summary>
		/// <param name="obrCod">Codigo de la obra.</param>
		/// <param name="tPreCod">Tipo de precio.</param>
		/// <param name="capCod">Código del capítulo.</param>
		/// <param name="parDesCon">Indica si es capitulo o descompuesto.</param>
		/// <param name="parDesCod">Código del capitulo/descompuesto.</param>
		/// <param name="medLNum">Número de la línea.</param>
		public void deleteUnidad(String obrCod, String tPreCod, String capCod, int parDesCon, String parDesCod, int medLNum)
		{
			getUnidadController().deleteUnidad(obrCod, tPreCod, capCod, parDesCon, parDesCod, medLNum);
		}

		/// <summary>
		/// Borra el Unidad de la entidad SHMT35.
		/// </summary>
		/// <param name="unidad">Unidad.</param>
		public void deleteUnidad(Unidad unidad)
		{
			getUnidadController().deleteUnidad(unidad);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia Unidad. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="unidad">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockUnidad(Unidad unidad, bool bUpdate)
		{
			return getUnidadController().lockUnidad(unidad, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias Unidad para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias Unidad.</returns>
		public BusinessContainer<Unidad> readUnidades(String searchText, int rows)
		{
			return getUnidadController().readUnidades(searchText, rows);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias Unidad
		/// </summary>
		/// <param name="sObrCod">Código de la obra.</param>
		/// <param name="sTPreCod">Tipo de precio.</param>
		/// <param name="sCapCod">Código del capítulo.</param>
		/// <param name="iParDesCon">Descompuesto</param>
		/// <param name="sParDesCod">Código del descompuesto</param>
		/// <returns></returns>
		public BusinessContainer<Unidad> readUnidades(String sObrCod, String sTPreCod, String sCapCod, int iParDesCon, String sParDesCod)
		{
			return getUnidadController().readUnidades(sObrCod, sTPreCod, sCapCod, iParDesCon, sParDesCod);
		}

		/// <summary>
		/// Devuelve un array con los dos campos que componen la clave primaria de la tabla, el código de la obra, 
		/// el tipo de precio, el capítulo, el tipo de elemento (Si es descomuesto o un capítulo),
		/// el descompuesto/capítulo al que pertenece y el número de línea.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Claves primarias del registro.</returns>
		public String[][] getKeysUnidad()
		{
			return getUnidadController().getKeysUnidad();
		}

		/// <summary>
		/// Obtiene el total en euros de las líneas de medición de un descompuesto/capítulo presupuestado en una obra.
		/// </summary>
		/// <param name="sObrCod">el código de la obra</param>
		/// <param name="sTPreCod">el código del tipo de precio</param>
		/// <param name="sCapCod">el código del capítulo</param>
		/// <param name="sParDesCon">el tipo de elemento de línea (Si es descompuesto o un capítulo)</param>
		/// <param name="sParDesCod">el código del descompuesto/capítulo al que pertenece la línea de medición</param>
		/// <returns>el total en euros de las líneas de medición del descompuesto/capítulo presupuestado en la obra</returns>
		public decimal getTotalesLineasDeMedicion(String sObrCod, String sTPreCod, String sCapCod, int sParDesCon, String sParDesCod)
		{
			// The total comes from all measurement lines of one chapter or decomposed item in one
			// budget. The item is identified by works, price type, chapter, element type and code.
			return getUnidadController().getTotalesLineasDeMedicion(sObrCod, sTPreCod, sCapCod, sParDesCon, sParDesCod);
		}

		/// <summary>
		/// Elimina todas las líneas de medición de un descompuesto/capítulo presupuestado en una obra.
		/// </summary>
		/// <param name="sObrCod">el código de la obra</param>
		/// <param name="sTPreCod">el código del tipo de precio</param>
		/// <param name="sCapCod">el código del capítulo</param>
		/// <param name="sParDesCon">el tipo de elemento de línea (Si es descompuesto o un capítulo)</param>
		/// <param name="sParDesCod">el código del descompuesto/capítulo al que pertenece la línea de medición</param>
		public void deleteLineasDeMedicion(String sObrCod, String sTPreCod, String sCapCod, int sParDesCon, String sParDesCod)
		{
			// Removes every measurement line of the given item at once, not a single line. Use
			// deleteUnidad to remove one numbered line.
			getUnidadController().deleteLineasDeMedicion(sObrCod, sTPreCod, sCapCod, sParDesCon, sParDesCod);
		}

		/// <summary>
		/// Crea una línea de medición para un descompuesto presupuestado.
		/// </summary>
		/// <param name="sObrCod">el código de la obra</param>
		/// <param name="sTPreCod">el código del tipo de precio</param>
		/// <param name="sCapCod">el código del capítulo</param>
		/// <param name="sParDesCon">el tipo de elemento de línea (Si es descompuesto o un capítulo)</param>
		/// <param name="sParDesCod">el código del descompuesto/capítulo al que pertenece la línea de medición</param>
		/// <param name="dTotal">total de la línea de medición</param>
		public void insertLineaDeMedicion(String sObrCod, String sTPreCod, String sCapCod, int sParDesCon, String sParDesCod, decimal dTotal)
		{
			// Takes only a total and no line number, so the line number is set by the controller.
			getUnidadController().insertLineaDeMedicion(sObrCod, sTPreCod, sCapCod, sParDesCon, sParDesCod, dTotal);
		}

		/// <summary>
		/// Reemplaza temporalmente una línea de medición en el caché para el cálculo de costes en tiempo real,
		/// reemplaza temporalmente todas las líneas de medición del descompuesto/capítulo especificado en el cálculo
		/// de costes en tiempo real por una única línea de medición, que se obtiene en este método como la suma de todas
		/// las líneas de medición pasadas como parámetro en ‘Lineas’, ponderando entre la cantidad y el rendimiento convenientemente.
		/// [Puesto que el cálculo de costes en tiempo real está pensado para ser usado en edición, la modificación de las líneas de
		/// medición usadas para dicho cálculo no implica la modificación de las líneas de medición del presupuesto para el que se está
		/// haciendo el cálculo en tiempo real, sin embargo, sí que se modifican las líneas de medición de aquellos descompuestos que
		/// se encuentran dentro de la estructura del descompuesto que se está editando en tiempo real.
		/// Cuando el proceso de cálculo de costes en tiempo real termina y ya no es necesario realizar el cálculo para el presupuesto actual,
		/// las líneas de medición modificadas temporalmente son destruidas.
		/// </summary>
		/// <param name="lineas">líneas de medición de un descompuesto/capítulo</param>
		/// <param name="iPrecision">la precisión con la que se debe crear la línea de medición global (decimales)</param>
		/// <returns>la cantidad del descompuesto global en la unidad de referencia del descompuesto al que pertenece su línea de medición.</returns>
		public decimal reemplazarLineasDeMedicion(BusinessContainer<Unidad> lineas, int iPrecision)
		{
			// This changes only the cached lines used by the real-time cost calculation, as the
			// summary above describes. Persisted budget lines are left untouched. The iPrecision
			// argument sets the number of decimals of the combined line.
			return getUnidadController().reemplazarLineasDeMedicion(lineas, iPrecision);
		}

		#endregion Métodos Unidad

		#region Métodos ZonificacionDescuento
		/// <summary>
		/// Devuelve el controlador de zonificacion-descuento.
		/// </summary>
		/// <returns> Controlador de zonificacion-descuento.</returns>
		public ZonificacionDescompuestoController getZonificacionDescompuestoController()
		{
			// The zoning controller is cached under its class name. Its methods keep the
			// "Descuento" spelling while the type is ZonificacionDescompuesto.
			if (controllersInstances.Contains("ZonificacionDescompuestoController"))
			{
				// The cast is valid because only this method stores under this key.
				return (ZonificacionDescompuestoController)controllersInstances["ZonificacionDescompuestoController"];
			}
			else
			{
				// Cuando nos pidan el controller por primera vez lo creamos
				ZonificacionDescompuestoController zonificacionDescuentoController = new ZonificacionDescompuestoController(dataBaseAccess, commonAttributes);
				// Lo añadimos a la lista de instancias
				controllersInstances.Add("ZonificacionDescompuestoController", zonificacionDescuentoController);
				// The stored instance is returned, so all zoning calls share it.
				return zonificacionDescuentoController;
			}
		}
		/// <summary>
		/// Crea un ZonificacionDescompuesto válido. 
		/// </summary>
		/// <returns>Instancia válida de ZonificacionDescompuesto.</returns>
		public ZonificacionDescompuesto createZonificacionDescuento()
		{
			return getZonificacionDescompuestoController().createZonificacionDescuento();
		}

		/// <summary>
		/// Comprueba si existe el ZonificacionDescompuesto en la entidad SHMT37.
		/// </summary>
		/// <param name="codObra">Código de Obra.</param>
		/// <param name="tPrecod">Código de tipo de presupuesto.</param>
		/// <param name="codCapitulo">Código del capitulo.</param>
		/// <param name="descompuestoCon">Descompuesto con o sin descompuesto.</param>
		/// <param name="codDescompuesto">Código del descompuesto.</param>
		/// <param name="codZonaDesc">Código de Zona Descompuesto.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsZonificacionDescuento(String codObra, String tPrecod, String codCapitulo, int descompuestoCon, String codDescompuesto, String codZonaDesc)
		{
			return getZonificacionDescompuestoController().existsZonificacionDescuento(codObra, tPrecod, codCapitulo, descompuestoCon, codDescompuesto, codZonaDesc);
		}
		/// <summary>
		/// Comprueba si existe la ZonificacionDescompuesto el la entidad SHMT37
		/// </summary>
		/// <param name="codZonaDesc"></param>
		/// <returns></returns>
		public bool existsZonificacionDescuento(String codZonaDesc)
		{
			// Checks by zone code alone, with no works or chapter, so it answers whether the zone
			// is used anywhere in SHMT37.
			return getZonificacionDescompuestoController().existsZonificacionDescuento(codZonaDesc);
		}
		/// <summary>
		/// Comprueba si existe la ZonificacionDescompuesto en la entidad SHMT37
		/// </summary>
		/// <param name="codObra">Código de Obra</param>
		/// <param name="tPrecod">Código del tipo de presupuesto</param>
		/// <param name="codCapitulo">Código del capítulo</param>
		/// <param name="codDescompuesto">Código del descompuesto</param>
		/// <param name="codZonaDesc">Código de la ZonaDescompuesto</param>
		/// <returns></returns>
		public bool existsZonificacionDescuento(String codObra, String tPrecod, String codCapitulo, String codDescompuesto, String codZonaDesc)
		{
			// This overload leaves out the chapter/decomposed-item flag that the six-argument
			// version takes.
			return getZonificacionDescompuestoController().existsZonificacionDescuento(codObra, tPrecod, codCapitulo, codDescompuesto, codZonaDesc);
		}

		/// <summary>
		/// Obtiene una instancia válida de ZonificacionDescompuesto a partir de la base de datos.
		/// </summary>
		/// <param name="codObra">Código de Obra.</param>
		/// <param name="tPrecod">Código de tipo de presupuesto.</param>
		/// <param name="codCapitulo">Código del capitulo.</param>
		/// <param name="descompuestoCon">Descompuesto con o sin descompuesto.</param>
		/// <param name="codDescompuesto">Código del descompuesto.</param>
		/// <param name="codZonaDesc">Código de Zona Descompuesto.</param>
		/// <returns>Instancia válida de ZonificacionDescompuesto.
		///  </returns>
		public ZonificacionDescompuesto readZonificacionDescuento(String codObra, String tPrecod, String codCapitulo, int descompuestoCon, String codDescompuesto, String codZonaDesc)
		{
			return getZonificacionDescompuestoController().readZonificacionDescuento(codObra, tPrecod, codCapitulo, descompuestoCon, codDescompuesto, codZonaDesc);
		}

		/// <summary>
		/// Actualiza la ZonificacionDescompuesto en la entidad SHMT37.
		/// </summary>
		/// <param name="zonificacionDescuento">ZonificacionDescompuesto.</param>
		public void updateZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
		{
			getZonificacionDescompuestoController().updateZonificacionDescuento(zonificacionDescuento);
		}

		/// <summary>
		/// Escribe la ZonificacionDescompuesto en la entidad SHMT37.
		/// </summary>
		/// <param name="zonificacionDescuento">ZonificacionDescompuesto.</param>
		public void writeZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
		{
			getZonificacionDescompuestoController().writeZonificacionDescuento(zonificacionDescuento);
		}

		/// <summary>
		/// Borra la ZonificacionDescompuesto en la entidad SHMT37.
		/// </summary>
		/// <param name="codObra">Código de Obra.</param>
		/// <param name="tPrecod">Código de tipo de presupuesto.</param>
		/// <param name="codCapitulo">Código del capitulo.</param>
		/// <param name="descompuestoCon">Descompuesto con o sin descompuesto.</param>
		/// <param name="codDescompuesto">Código del descompuesto.</param>
		/// <param name="codZonaDesc">Código de Zona Descompuesto.</param>
		public void deleteZonificacionDescuento(String codObra, String tPrecod, String codCapitulo, int descompuestoCon, String codDescompuesto, String codZonaDesc)
		{
			getZonificacionDescompuestoController().deleteZonificacionDescuento(codObra, tPrecod, codCapitulo, descompuestoCon, codDescompuesto, codZonaDesc);
		}
		/// <summary>
		/// Borra la ZonificacionDescompuesto en la entidad SHMT37.
		/// </summary>
		/// <param name="zonificacionDescuento">ZonificacionDescompuesto.</param>
		public void deleteZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento)
		{
			getZonificacionDescompuestoController().deleteZonificacionDescuento(zonificacionDescuento);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia ZonificacionDescompuesto. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="zonificacionDescuento">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockZonificacionDescuento(ZonificacionDescompuesto zonificacionDescuento, bool bUpdate)
		{
			return getZonificacionDescompuestoController().lockZonificacionDescuento(zonificacionDescuento, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias ZonificacionDescompuesto para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias ZonificacionDescompuesto.</returns>
		public BusinessContainer<ZonificacionDescompuesto> readZonificacionDescuento(String searchText, int rows)
		{
			return getZonificacionDescompuestoController().readZonificacionDescuento(searchText, rows);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias ZonificacionDescompuesto para los registros que coincidan con los
		/// parámetros indicados.
		/// </summary>
		/// <param name="codObra">Código de la Obra</param>
		/// <param name="tPrecod">Código del tipo de presupuesto.</param>
		/// <param name="codCapitulo">Código del capítulo.</param>
		/// <param name="descompuestoCon">Código que indica si es un capítulo o un descompuesto</param>
		/// <param name="codDescompuesto">Código del descompuesto.</param>
		/// <returns>Devuelve un contenedor de instancias ZonificacionDescompuesto.</returns>
		public BusinessContainer<ZonificacionDescompuesto> readZonificacionDescuento(String codObra, String tPrecod, String codCapitulo, int descompuestoCon, String codDescompuesto)
		{
			return getZonificacionDescompuestoController().readZonificacionDescuento(codObra, tPrecod, codCapitulo, descompuestoCon, codDescompuesto);
		}

		/// <summary>
		/// Devuelve un array con los dos campos que componen la clave primaria de la tabla, el codigo de la obra, 
		/// el tipo de precio, el capítulo, el tipo de elemento (Si es descomuesto o un capítulo),
		/// el descompuesto/capítulo al que pertenece y el número de línea.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Claves primarias del registro.</returns>
		public String[][] getKeysZonificacionDescuento()
		{
			return getZonificacionDescompuestoController().getKeysZonificacionDescuento();
		}
		#endregion Métodos ZonificacionDescuento

		#region Métodos Promotora
		/// <summary>
		/// Obtiene el controlador de promotora.
		/// </summary>
		/// <returns>Controlador de promotora.</returns>
		public PromotoraController getPromotoraController()
		{
			// One PromotoraController serves developments, products, product files, coefficients,
			// Ibis, IbisDetalle and linked products. Creating it here is what creates it for all
			// those regions.
			if (controllersInstances.Contains("PromotoraController"))
			{
				// The cast holds because this key is written only by this method.
				return (PromotoraController)controllersInstances["PromotoraController"];
			}
			else
			{
				// Cuando nos pidan el controller por primera vez lo creamos
				PromotoraController promotoraController = new PromotoraController(dataBaseAccess, commonAttributes);
				// Lo añadimos a la lista de instancias
				controllersInstances.Add("PromotoraController", promotoraController);
				// The stored instance is returned, so every development-related region shares one
				// controller.
				return promotoraController;
			}
		}
		/// <summary>
		/// Crea una instancia válida de Promocion.
		/// </summary>
		/// <returns>Instancia válida de
		///  Promocion.</returns>
		public Promocion createPromocion()
		{
			return getPromotoraController().createPromocion();
		}

		/// <summary>
		/// Comprueba si existe el Promocion en la entidad SHMT3P.
		/// </summary>
		/// <param name="codigo">Código.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsPromocion(String codigo)
		{
			return getPromotoraController().existsPromocion(codigo);
		}

		/// <summary>
		/// Obtiene una instancia válida de Promocion a partir de la base de datos.
		/// </summary>
		/// <param name="codigo">Código.</param>
		/// <returns>Instancia válida de Promocion.
		///  </returns>
		public Promocion readPromocion(String codigo)
		{
			return getPromotoraController().readPromocion(codigo);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias Promocion para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="begin">Posición inicial del conjunto total.</param>
		/// <param name="end">Posicćon final del conjunto total.</param>
		/// <returns>Devuelve un contenedor de instancias Promocion.</returns>
		public BusinessContainer<Promocion> readPromocionPagination(String searchText, int begin, int end)
		{
			// Paginates by begin and end positions within the filtered set, unlike the
			// rows-limited search overload.
			return getPromotoraController().readPromocionPagination(searchText, begin, end);
		}

		/// <summary>
		/// Obtiene un String array con códigos y descripciones que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un array de strings con los códigos y descripciones que coincidan.</returns>
		public String[][] getPromocionByDesc(String searchText, int rows)
		{
			return getPromotoraController().getPromocionByDesc(searchText, rows);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysPromocion()
		{
			return getPromotoraController().getKeysPromocion();
		}

		/// <summary>
		/// Actualiza el Promocion en la entidad SHMT3P.
		/// </summary>
		/// <param name="promocion">Promocion.</param>
		public void updatePromocion(Promocion promocion)
		{
			getPromotoraController().updatePromocion(promocion);
		}

		/// <summary>
		/// Inserta el Promocion en la entidad SHMT3P.
		/// </summary>
		/// <param name="promocion">Promocion.</param>
		public void writePromocion(Promocion promocion)
		{
			getPromotoraController().writePromocion(promocion);
		}

		/// <summary>
		/// Borra el Promocion de la entidad SHMT3P.
		/// </summary>
		/// <param name="codigo">Código.</param>
		public void deletePromocion(String codigo)
		{
			getPromotoraController().deletePromocion(codigo);
		}

		/// <summary>
		/// Borra el Promocion de la entidad SHMT3P.
		/// </summary>
		/// <param name="promocion">Promocion.</param>
		public void deletePromocion(Promocion promocion)
		{
			getPromotoraController().deletePromocion(promocion);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia Promocion. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="promocion">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockPromocion(Promocion promocion, bool bUpdate)
		{
			return getPromotoraController().lockPromocion(promocion, bUpdate);
		}
		/// <summary>
		/// Obtiene un contenedor de instancias Promocion para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias Promocion.</returns>
		public BusinessContainer<Promocion> readPromocion(String searchText, int rows)
		{
			return getPromotoraController().readPromocion(searchText, rows);
		}

		/// <summary>
		/// Crea una instancia válida de Producto.
		/// </summary>
		/// <returns>Instancia válida de
		///  Producto.</returns>
		public Producto createProducto()
		{
			return getPromotoraController().createProducto();
		}

		/// <summary>
		/// Comprueba si existe el Producto en la entidad SHMT3Q.
		/// </summary>
		/// <param name="pRODCOD">P r o d c o d.</param>
		/// <param name="pRODTIP">P r o d t i p.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsProducto(String pRODCOD, String pRODTIP)
		{
			return getPromotoraController().existsProducto(pRODCOD, pRODTIP);
		}

		/// <summary>
		/// Comprueba si el producto existe en la entidad SHMT3Q
		/// </summary>
		/// <param name="pRODCOD">Codigo del producto</param>
		/// <returns>true si existe, false si no</returns>
		public bool existsProducto(String pRODCOD)
		{
			// Checks by product code alone, without the type that the two-argument overload also
			// uses.
			return getPromotoraController().existsProducto(pRODCOD);
		}

		/// <summary>
		/// Obtiene una instancia válida de Producto a partir de la base de datos.
		/// </summary>
		/// <param name="pRODCOD">P r o d c o d.</param>
		/// <param name="pRODTIP">P r o d t i p.</param>
		/// <returns>Instancia válida de Producto.
		///  </returns>
		public Producto readProducto(String pRODCOD, String pRODTIP)
		{
			return getPromotoraController().readProducto(pRODCOD, pRODTIP);
		}

		/// <summary>
		/// Lee de la base de datos el product con código indicado.
		/// </summary>
		/// <param name="pRODCOD">Código del producto</param>
		/// <returns>El producto cargado</returns>
		public Producto readProducto(String pRODCOD)
		{
			// Reads by code alone, without the product type used by the two-argument overload.
			return getPromotoraController().readProducto(pRODCOD);
		}

		/// <summary>
		/// Actualiza el Producto en la entidad SHMT3Q.
		/// </summary>
		/// <param name="producto">Producto.</param>
		public void updateProducto(Producto producto)
		{
			getPromotoraController().updateProducto(producto);
		}

		/// <summary>
		/// Actualiza el precio de alquiler del producto en la entidad SHMT3Q.
		/// </summary>
		/// <param name="producto">Instancia de la clase de Producto.</param>
		public void updateProductoPrecioAlquiler(Producto producto)
		{
			// Writes only the rental price, unlike updateProducto, which updates the whole record.
			getPromotoraController().updateProductoPrecioAlquiler(producto);
		}

		/// <summary>
		/// Inserta el Producto en la entidad SHMT3Q.
		/// </summary>
		/// <param name="producto">Producto.</param>
		public void writeProducto(Producto producto)
		{
			getPromotoraController().writeProducto(producto);
		}

		/// <summary>
		/// Borra el Producto de la entidad SHMT3Q.
		/// </summary>
		/// <param name="pRODCOD">P r o d c o d.</param>
		/// <param name="pRODTIP">P r o d t i p.</param>
		public void deleteProducto(String pRODCOD, String pRODTIP)
		{
			getPromotoraController().deleteProducto(pRODCOD, pRODTIP);
		}

		/// <summary>
		/// Borra el Producto de la entidad SHMT3Q.
		/// </summary>
		/// <param name="producto">Producto.</param>
		public void deleteProducto(Producto producto)
		{
			getPromotoraController().deleteProducto(producto);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia Producto. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="producto">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockProducto(Producto producto, bool bUpdate)
		{
			return getPromotoraController().lockProducto(producto, bUpdate);
		}

		/// <summary>
		/// Busca en la base de datos los productos que coincidan con el texto de busqueda
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Contenedor con los productos encontrados</returns>
		public BusinessContainer<Producto> readProducto(String searchText, int rows)
		{
			return getPromotoraController().readProducto(searchText, rows);
		}

		/// <summary>
		/// Devuelve los productos anexos que hay en la base de datos que cumplen con los parametros seleccionados.
		/// </summary>
		/// <param name="sCodPromo">Código de la promoción.</param>
		/// <returns>Contenedor con los productos encontrados</returns>
		public BusinessContainer<Producto> readProductoPromoAlquiler(string sCodPromo)
		{
			return getPromotoraController().readProductoPromoAlquiler(sCodPromo);
		}
		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla, el código del producto.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysProducto()
		{
			return getPromotoraController().getKeysProducto();
		}

		/// <summary>
		/// Genera los datos necesarios para facturar la comercializacion de los productos asociados a la promoción.
		/// </summary>
		/// <param name="sDatosProd">Array de strings con los datos de los productos a facturar(Código, tipo de producto, situación, coefieciente y porcentaje)</param>
		/// <param name="sDatosGastos">Array de strings con los datos de los distintos gastos asociados a cada producto (código del gasto, concepto y precio)</param>
		/// <param name="dFecha">Fecha a la que va a estar asociada la factura.(Fecha a la que se registrará la factura)</param>
		public void GenenerarDatosFacturacion(string[][] sDatosProd, string[][] sDatosGastos, DateTime dFecha)
		{

			// Each row of sDatosProd holds code, product type, status, coefficient and percentage.
			// Each row of sDatosGastos holds expense code, concept and price. dFecha is the date
			// on which the invoice is registered.
			getPromotoraController().GenenerarDatosFacturacion(sDatosProd, sDatosGastos, dFecha);

		}

		/// <summary>
		/// Devuelve el precio de venta de un producto con una reserva, 
		/// que será el precio de venta menos el valor de la reserva.
		/// </summary>
		/// <param name="codProducto">Código del producto</param>
		/// <returns></returns>
		public decimal getPrecioVentaReserva(string codProducto)
		{
			// The sale price minus the reservation amount for the given product.
			return getPromotoraController().getPrecioVentaReserva(codProducto);
		}

		/// <summary>
		/// Devuelve el precio de venta de un producto con una reserva, 
		/// que será el precio base menos el valor de la reserva.
		/// </summary>
		/// <param name="codProducto">Código del producto</param>
		/// <returns></returns>
		public decimal getPrecioBaseReserva(string codProducto)
		{
			// The base price minus the reservation amount for the given product.
			return getPromotoraController().getPrecioBaseReserva(codProducto);
		}

		/// <summary>
		/// Devuelve el valor de la hipoteca de un producto con una reserva.
		/// </summary>
		/// <param name="codProducto">código del producto</param>
		/// <returns></returns>
		public decimal getHipotecaReserva(string codProducto)
		{
			return getPromotoraController().getHipotecaReserva(codProducto);
		}
		#endregion Métodos Promotora

		#region Métodos ArchivoProducto
		/// <summary>
		/// Crea una instancia válida de ArchivoProducto.
		/// </summary>
		/// <returns>Instancia válida de
		///  ArchivoProducto.</returns>
		public ArchivoProducto createArchivoProducto()
		{
			return getPromotoraController().createArchivoProducto();
		}

		/// <summary>
		/// Comprueba si existe el ArchivoProducto en la entidad SHMT3R.
		/// </summary>
		/// <param name="idArchivo">Id archivo.</param>
		/// <param name="codProducto">Cod producto.</param>
		/// <param name="tipoArchivo">Tipo archivo.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public bool existsArchivoProducto(long idArchivo, String codProducto, String tipoArchivo)
		{
			return getPromotoraController().existsArchivoProducto(idArchivo, codProducto, tipoArchivo);
		}

		/// <summary>
		/// Obtiene una instancia válida de ArchivoProducto a partir de la base de datos.
		/// </summary>
		/// <param name="idArchivo">Id archivo.</param>
		/// <param name="codProducto">Cod producto.</param>
		/// <param name="tipoArchivo">Tipo archivo.</param>
		/// <returns>Instancia válida de ArchivoProducto.
		///  </returns>
		public ArchivoProducto readArchivoProducto(long idArchivo, String codProducto, String tipoArchivo)
		{
			return getPromotoraController().readArchivoProducto(idArchivo, codProducto, tipoArchivo);
		}

		/// <summary>
		/// Obtiene un archivo del promotora filtrando por CODPRODUCTO + TIPOARCHIVO + NOMBREARCHIVO.
		/// </summary>
		/// <param name="codProducto">Código del producto</param>
		/// <param name="tipoArchivo">Tipo del archivo</param>
		/// <param name="nombreArchivo">Nombre del archivo</param>
		/// <returns>El objeto ArchivoProducto cargado</returns>
		public ArchivoProducto readArchivoProducto(String codProducto, String tipoArchivo, String nombreArchivo)
		{
			// Finds the file by product, file type and file name instead of by the numeric id.
			return getPromotoraController().readArchivoProducto(codProducto, tipoArchivo, nombreArchivo);
		}
		/// <summary>
		/// Obtiene el total de filas que coincidan con el texto de búsqueda especificado. La búsqueda de todos los registros
		/// que coinciden con el texto se realiza en todos los campos de la tabla.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <returns>Total de filas.</returns>
		public int countArchivoProductoByFilter(String searchText)
		{
			return getPromotoraController().countArchivoProductoByFilter(searchText);
		}
		/// <summary>
		/// Busca las filas que cumplen el filtro empezando en la fila inicial y terminando en la final.
		/// </summary>
		/// <param name="searchText">Texto para el filtro.</param>
		/// <param name="begin">Fila inicial.</param>
		/// <param name="end">Fila final.</param>
		/// <returns>Container con los archivos buscados</returns>
		public BusinessContainer<ArchivoProducto> readArchivoProductoByFilterPagination(string searchText, int begin, int end)
		{
			return getPromotoraController().readArchivoProductoByFilterPagination(searchText, begin, end);
		}
		/// <summary>
		/// Devuelve la descripción del archivo del producto que coincide con el filtro.
		/// </summary>
		/// <param name="searchText">Texto por el que quiere filtrar.</param>
		/// <param name="rows">Número máximo de filas que quiere obtener.</param>
		/// <returns>Array de códigos y descripciones que cumplen la búsqueda</returns>
		public String[][] getArchivoProductoByDesc(String searchText, int rows)
		{
			return getPromotoraController().getArchivoProductoByDesc(searchText, rows);
		}

		/// <summary>
		/// Actualiza el ArchivoProducto en la entidad SHMT3R.
		/// </summary>
		/// <param name="archivoProducto">ArchivoProducto.</param>
		public void updateArchivoProducto(ArchivoProducto archivoProducto)
		{
			getPromotoraController().updateArchivoProducto(archivoProducto);
		}

		/// <summary>
		/// Inserta el ArchivoProducto en la entidad SHMT3R.
		/// </summary>
		/// <param name="archivoProducto">ArchivoProducto.</param>
		public void writeArchivoProducto(ArchivoProducto archivoProducto)
		{
			getPromotoraController().writeArchivoProducto(archivoProducto);
		}

		/// <summary>
		/// Borra el ArchivoProducto de la entidad SHMT3R.
		/// </summary>
		/// <param name="idArchivo">Id archivo.</param>
		/// <param name="codProducto">Cod producto.</param>
		/// <param name="tipoArchivo">Tipo archivo.</param>
		public void deleteArchivoProducto(long idArchivo, String codProducto, String tipoArchivo)
		{
			getPromotoraController().deleteArchivoProducto(idArchivo, codProducto, tipoArchivo);
		}

		/// <summary>
		/// Borra el ArchivoProducto de la entidad SHMT3R.
		/// </summary>
		/// <param name="archivoProducto">ArchivoProducto.</param>
		public void deleteArchivoProducto(ArchivoProducto archivoProducto)
		{
			getPromotoraController().deleteArchivoProducto(archivoProducto);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia ArchivoProducto. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="archivoProducto">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockArchivoProducto(ArchivoProducto archivoProducto, bool bUpdate)
		{
			return getPromotoraController().lockArchivoProducto(archivoProducto, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias ArchivoProducto para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias ArchivoProducto.</returns>
		public BusinessContainer<ArchivoProducto> readArchivoProducto(String searchText, int rows)
		{
			return getPromotoraController().readArchivoProducto(searchText, rows);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysArchivoProducto()
		{
			return getPromotoraController().getKeysArchivoProducto();
		}
		#endregion Métodos ArchivoProducto
		#region Métodos ProductosCoeficientes
		/// <summary>
		/// Crea una instancia válida de ProductosCoeficientes.
		/// </summary>
		/// <returns>Instancia válida de
		///  ProductosCoeficientes.</returns>
		public ProductosCoeficientes createProductosCoeficientes()
		{
			return getPromotoraController().createProductosCoeficientes();
		}

		/// <summary>
		/// Comprueba si existe el ProductosCoeficientes en la entidad SHMT3S.
		/// </summary>
		/// <param name="pROMCOD">P r o m c o d.</param>
		/// <param name="pRODCOD">P r o d c o d.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public Boolean existsProductosCoeficientes(String pROMCOD, String pRODCOD)
		{
			return getPromotoraController().existsProductosCoeficientes(pROMCOD, pRODCOD);
		}

		/// <summary>
		/// Obtiene una instancia válida de ProductosCoeficientes a partir de la base de datos.
		/// </summary>
		/// <param name="pROMCOD">P r o m c o d.</param>
		/// <param name="pRODCOD">P r o d c o d.</param>
		/// <returns>Instancia válida de ProductosCoeficientes.
		///  </returns>
		public ProductosCoeficientes readProductosCoeficientes(String pROMCOD, String pRODCOD)
		{
			return getPromotoraController().readProductosCoeficientes(pROMCOD, pRODCOD);
		}

		/// <summary>
		/// Actualiza el ProductosCoeficientes en la entidad SHMT3S.
		/// </summary>
		/// <param name="productosCoeficientes">ProductosCoeficientes.</param>
		public void updateProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
		{
			getPromotoraController().updateProductosCoeficientes(productosCoeficientes);
		}

		/// <summary>
		/// Inserta el ProductosCoeficientes en la entidad SHMT3S.
		/// </summary>
		/// <param name="productosCoeficientes">ProductosCoeficientes.</param>
		public void writeProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
		{
			getPromotoraController().writeProductosCoeficientes(productosCoeficientes);
		}

		/// <summary>
		/// Borra el ProductosCoeficientes de la entidad SHMT3S.
		/// </summary>
		/// <param name="pROMCOD">P r o m c o d.</param>
		/// <param name="pRODCOD">P r o d c o d.</param>
		public void deleteProductosCoeficientes(String pROMCOD, String pRODCOD)
		{
			getPromotoraController().deleteProductosCoeficientes(pROMCOD, pRODCOD);
		}

		/// <summary>
		/// Borra el ProductosCoeficientes de la entidad SHMT3S.
		/// </summary>
		/// <param name="productosCoeficientes">ProductosCoeficientes.</param>
		public void deleteProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
		{
			getPromotoraController().deleteProductosCoeficientes(productosCoeficientes);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia ProductosCoeficientes. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="productosCoeficientes">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockProductosCoeficientes(ProductosCoeficientes productosCoeficientes, bool bUpdate)
		{
			return getPromotoraController().lockProductosCoeficientes(productosCoeficientes, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias ProductosCoeficientes para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias ProductosCoeficientes.</returns>
		public BusinessContainer<ProductosCoeficientes> readProductosCoeficientes(String searchText, int rows)
		{
			return getPromotoraController().readProductosCoeficientes(searchText, rows);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysProductosCoeficientes()
		{
			return getPromotoraController().getKeysProductosCoeficientes();
		}
		#endregion Métodos ProductosCoeficientes

		#region Métodos Ibis
		/// <summary>
		/// Crea una instancia válida de Ibis.
		/// </summary>
		/// <returns>Instancia válida de
		///  Ibis.</returns>
		public Ibis createIbis()
		{
			return getPromotoraController().createIbis();
		}

		/// <summary>
		/// Comprueba si existe el Ibis en la entidad SHMT3T.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public Boolean existsIbis(String iBIPROM, String iBICOM, String iBITIPPROD)
		{
			return getPromotoraController().existsIbis(iBIPROM, iBICOM, iBITIPPROD);
		}

		/// <summary>
		/// Obtiene una instancia válida de Ibis a partir de la base de datos.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		/// <returns>Instancia válida de Ibis.
		///  </returns>
		public Ibis readIbis(String iBIPROM, String iBICOM, String iBITIPPROD)
		{
			return getPromotoraController().readIbis(iBIPROM, iBICOM, iBITIPPROD);
		}

		/// <summary>
		/// Actualiza el Ibis en la entidad SHMT3T.
		/// </summary>
		/// <param name="ibis">Ibis.</param>
		public void updateIbis(Ibis ibis)
		{
			getPromotoraController().updateIbis(ibis);
		}

		/// <summary>
		/// Inserta el Ibis en la entidad SHMT3T.
		/// </summary>
		/// <param name="ibis">Ibis.</param>
		public void writeIbis(Ibis ibis)
		{
			getPromotoraController().writeIbis(ibis);
		}

		/// <summary>
		/// Borra el Ibis de la entidad SHMT3T.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		public void deleteIbis(String iBIPROM, String iBICOM, String iBITIPPROD)
		{
			getPromotoraController().deleteIbis(iBIPROM, iBICOM, iBITIPPROD);
		}

		/// <summary>
		/// Borra el Ibis de la entidad SHMT3T.
		/// </summary>
		/// <param name="ibis">Ibis.</param>
		public void deleteIbis(Ibis ibis)
		{
			getPromotoraController().deleteIbis(ibis);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia ibis. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="ibis">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockIbis(Ibis ibis, bool bUpdate)
		{
			return getPromotoraController().lockIbis(ibis, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias Ibis para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias Ibis.</returns>
		public BusinessContainer<Ibis> readIbis(String searchText, int rows)
		{
			return getPromotoraController().readIbis(searchText, rows);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysIbis()
		{
			return getPromotoraController().getKeysIbis();
		}
		#endregion Métodos Ibis

		#region Métodos IbisDetalle
		/// <summary>
		/// Crea una instancia válida de IbisDetalle.
		/// </summary>
		/// <returns>Instancia válida de
		///  IbisDetalle.</returns>
		public IbisDetalle createIbisDetalle()
		{
			return getPromotoraController().createIbisDetalle();
		}

		/// <summary>
		/// Comprueba si existe el IbisDetalle en la entidad SHMT3U.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		/// <param name="iBIPROD">I B i p r o d.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public Boolean existsIbisDetalle(String iBIPROM, String iBICOM, String iBITIPPROD, String iBIPROD)
		{
			return getPromotoraController().existsIbisDetalle(iBIPROM, iBICOM, iBITIPPROD, iBIPROD);
		}

		/// <summary>
		/// Obtiene una instancia válida de IbisDetalle a partir de la base de datos.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		/// <param name="iBIPROD">I B i p r o d.</param>
		/// <returns>Instancia válida de IbisDetalle.
		///  </returns>
		public IbisDetalle readIbisDetalle(String iBIPROM, String iBICOM, String iBITIPPROD, String iBIPROD)
		{
			return getPromotoraController().readIbisDetalle(iBIPROM, iBICOM, iBITIPPROD, iBIPROD);
		}

		/// <summary>
		/// Actualiza el IbisDetalle en la entidad SHMT3U.
		/// </summary>
		/// <param name="ibisDetalle">IbisDetalle.</param>
		public void updateIbisDetalle(IbisDetalle ibisDetalle)
		{
			getPromotoraController().updateIbisDetalle(ibisDetalle);
		}

		/// <summary>
		/// Inserta el IbisDetalle en la entidad SHMT3U.
		/// </summary>
		/// <param name="ibisDetalle">IbisDetalle.</param>
		public void writeIbisDetalle(IbisDetalle ibisDetalle)
		{
			getPromotoraController().writeIbisDetalle(ibisDetalle);
		}

		/// <summary>
		/// Borra el IbisDetalle de la entidad SHMT3U.
		/// </summary>
		/// <param name="iBIPROM">I B i p r o m.</param>
		/// <param name="iBICOM">I B i c o m.</param>
		/// <param name="iBITIPPROD">I B i t i p p r o d.</param>
		/// <param name="iBIPROD">I B i p r o d.</param>
		public void deleteIbisDetalle(String iBIPROM, String iBICOM, String iBITIPPROD, String iBIPROD)
		{
			getPromotoraController().deleteIbisDetalle(iBIPROM, iBICOM, iBITIPPROD, iBIPROD);
		}

		/// <summary>
		/// Borra el IbisDetalle de la entidad SHMT3U.
		/// </summary>
		/// <param name="ibisDetalle">IbisDetalle.</param>
		public void deleteIbisDetalle(IbisDetalle ibisDetalle)
		{
			getPromotoraController().deleteIbisDetalle(ibisDetalle);
		}

		/// <summary>
		/// Realiza un proceso de bloqueo sobre la instancia ibisdetalle. El método realiza un bloqueo en modo 0 y en caso
		/// de que se esté guardando un cambio realiza un bloqueo en modo 1.
		/// </summary>
		/// <param name="ibisDetalle">Instancia sobre la que se desea realizar el bloqueo.</param>
		/// <param name="bUpdate">Variable booleana que determina si el bloqueo es simplemente un bloqueo de nulidad o si se
		/// está guardando un cambio.</param>
		/// <returns>Devuelve un resultado booleano del proceso.</returns>
		public LockingResult lockIbisDetalle(IbisDetalle ibisDetalle, bool bUpdate)
		{
			return getPromotoraController().lockIbisDetalle(ibisDetalle, bUpdate);
		}

		/// <summary>
		/// Obtiene un contenedor de instancias IbisDetalle para los registros que coincidan con el texto de búsqueda
		/// indicado por parámetro.
		/// </summary>
		/// <param name="searchText">Texto de búsqueda.</param>
		/// <param name="rows">Número máximo de registros.</param>
		/// <returns>Devuelve un contenedor de instancias IbisDetalle.</returns>
		public BusinessContainer<IbisDetalle> readIbisDetalle(String searchText, int rows)
		{
			return getPromotoraController().readIbisDetalle(searchText, rows);
		}

		/// <summary>
		/// Devuelve un array con el campo que compone la clave primaria de la tabla.
		/// Si no existe ningún registro en la tabla, la variable de retorno devolverá null.
		/// </summary>
		/// <returns>Clave primaria del registro.</returns>
		public String[][] getKeysIbisDetalle()
		{
			return getPromotoraController().getKeysIbisDetalle();
		}
		#endregion Métodos IbisDetalle

		#region Métodos ProductosAnexosVL

		/// <summary>
		/// Crea una instancia válida de ProductosAnexosVL.
		/// </summary>
		/// <returns>Instancia válida de
		///  ProductosAnexosVL.</returns>
		public ProductosAnexosVL createProductosAnexosVL()
		{
			return getPromotoraController().createProductosAnexosVL();
		}

		/// <summary>
		/// Comprueba si existe el ProductosAnexosVL en la entidad SHMT3V.
		/// </summary>
		/// <param name="codProductoP">Codigo del producto principal.</param>
		/// <param name="codProductoA">Codigo del producto anexo.</param>
		/// <returns>Si existe o no.
		///  </returns>
		public Boolean existsProductosAnexosVL(String codProductoP, String codProductoA)
		{
			return getPromotoraController().existsProductosAnexosVL(codProductoP, codProductoA);
		}

		/// <summary>
		/// Obtiene una instancia válida de ProductosAnexosVL a partir de la base de datos.
		/// </summary>
		/// <param name="codProductoP">Codigo del producto principal.</param>
		/// <param name="codProductoA">Codigo del producto anexo.</param>
		/// <returns>Instancia válida de ProductosAnexosVL.
		///  </returns>
		public ProductosAnexosVL readProductosAnexosVL(String codProductoP, String codProductoA)
		{
			return getPromotoraController().readProductosAnexosVL(codProductoP, codProductoA);
		}

		/// <summary>
		/// Devuelve los datos de productos relacionados, tratados para cargarlos directamente en el árbol
		/// </summary>
		/// <param name="codprodP">Código del producto principal</param>
		/// <param name="codprodA">Código del producto anexo</param>
		/// <returns></returns>
		public string getDataProductosAnexos(string codprodP, string codprodA)
		{
			// Returns data already shaped for loading straight into the product tree.
			return getPromotoraController().getDataProductosAnexos(codprodP, codprodA);
		}

		#endregion Métodos ProductosAnexosVL
		#endregion Métodos de acceso a la capa de negocios
	}
}
