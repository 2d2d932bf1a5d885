/*
 * Business logic for warehouse items and their lookup tables. Items carry notes, files and company
 * links; the lookup tables are families, subfamilies, Clase1 classes and subclasses, and general
 * classes and subclasses. Each public process* method calls a matching read, count, write, update
 * or delete method. It turns the outcome, or any exception, into a BusinessResult or
 * BusinessReadResult with a translated message, the user code and the connection string. The inner
 * methods map between domain objects and *DataBase row objects through overloaded
 * objectDataBaseToObject/objectToObjectDataBase pairs, and rethrow failures as OrathorException.
 * Changes run between beginTransaction and commitTransaction on getInstance(), roll back on error,
 * and reset PersistenceState only after commit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Almacenes;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using VelvoRia.Utils;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Almacenes
{
    /// <summary>
    /// Holds no fields of its own. Each persistence object it creates is built on the inherited
    /// dataBaseAccess. Transactions, user and company lookups, and stock figures come from the
    /// shared instance returned by getInstance().
    /// </summary>
    internal class AlmArticuloController : BaseController
    {
        /// <summary>
        /// Both dependencies go straight to BaseController, which exposes them to every method
        /// below as dataBaseAccess and commonAttributes.
        /// </summary>
        public AlmArticuloController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Returns a new item without touching the database; it gets an id only when
        /// writeAlmArticulo stores it.
        /// </summary>
        public AlmArticulo createAlmArticulo()
        {
            return new AlmArticulo();
        }

        /// <summary>
        /// Checks by primary key alone. A PersistenceException or any other failure during the
        /// query comes back as an OrathorException with the same message and the caught exception
        /// as its inner exception.
        /// </summary>
        public bool existsAlmArticulo(long idArticulo)
        {
            try
            {
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                articulosDataBase.setIdArticulo(idArticulo);
                return articulosDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Sets both the id and the code on one row object and asks existsByCodigo.
        /// isValidAlmArticulo passes the item's own IdArticulo with its Codigo, so whether that id
        /// is left out of the duplicate match is decided inside existsByCodigo.
        /// </summary>
        public bool existsAlmArticulo(long idArticulo, string codigo)
        {
            try
            {
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                articulosDataBase.setIdArticulo(idArticulo);
                articulosDataBase.setCodigo(codigo);
                return articulosDataBase.existsByCodigo();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Result wrapper around readAlmArticulo(long). When no row exists the result is returned
        /// with no objects, and IsSuccess is not set to true here, so callers must check IsSuccess
        /// or Objects rather than wait for an exception. Any exception, including the
        /// OrathorException thrown by the inner read, becomes a failed read result with a
        /// translated message.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processReadAlmArticulo(long idArticulo)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                AlmArticulo almArticulo = readAlmArticulo(idArticulo);
                result = new BusinessReadResult<AlmArticulo>();
                if (almArticulo != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticulo);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("El artículo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Loads the full item graph. It reads the base row, then the display names for user,
        /// family, subfamily and general class. After that it loads images, documents, notes,
        /// companies and the default image. When the row does not exist it returns null at once,
        /// without any of the follow-up queries. No other item read here loads notes and files
        /// together with the item.
        /// </summary>
        public AlmArticulo readAlmArticulo(long idArticulo)
        {
            try
            {
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                articulosDataBase.setIdArticulo(idArticulo);
                // read() fills this same row object in place; false means there is no row for the
                // id, and the method stops before mapping.
                if (!articulosDataBase.read()) return null;
                AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                // Names are filled before the child collections. Both helpers finish by setting
                // the item back to Unchanged, so loading does not leave it looking edited to a
                // later save.
                readDescripcionAsociados(almArticulo);
                readObjetosAsociados(almArticulo);
                return almArticulo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Resolves display names for the ids on a mapped item. The ids are strings that
        /// objectDataBaseToObject produced from longs, so long.Parse succeeds on them. A 0 id
        /// arrives as "0" and is looked up as 0. A missing user sets UsuarioNombre to empty, while
        /// a missing family or class leaves its name property as it was. Clase1 ids are not
        /// resolved here.
        /// </summary>
        private void readDescripcionAsociados(AlmArticulo articulo)
        {
            UsuarioBCtl usuarioBCtl = base.getInstance().readUsuarioBCtl(articulo.Usuario);
            articulo.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : string.Empty;
            AlmArticuloFamilia familia = readAlmArticuloFamilia(long.Parse(articulo.IdArticuloFamilia));
            if (familia != null)
                articulo.FamiliaNom = familia.Nombre;
            // Subfamilies are keyed by the pair of family and subfamily, so the family id is
            // parsed again and passed with it. For example, family "4" and subfamily "2" look up
            // the row keyed (4, 2).
            AlmArticuloFamiliaSub familiaSub = readAlmArticuloFamiliaSub(long.Parse(articulo.IdArticuloFamilia), long.Parse(articulo.IdArticuloFamiliaSub));
            if (familiaSub != null)
                articulo.FamiliaSubNom = familiaSub.Nombre;
            AlmClaseGeneral claseGeneral = readAlmClaseGeneral(long.Parse(articulo.IdClaseGeneral));
            if (claseGeneral != null)
                articulo.ClaseGeneralNom = claseGeneral.Nombre;
            AlmClaseGeneralSub claseGeneralSub = readAlmClaseGeneralSub(long.Parse(articulo.IdClaseGeneral), long.Parse(articulo.IdClaseGeneralSub));
            if (claseGeneralSub != null)
                articulo.ClaseGeneralSubNom = claseGeneralSub.Nombre;
            // Reset after every setter above, so an item that was only read is not reported as
            // changed.
            articulo.PersistenceState = PersistenceStateEnum.Unchanged;
        }

        /// <summary>
        /// Fills the child collections of an item just read. Images and documents come from the
        /// same file table, told apart by the type string: "Imagen" rows become Imagenes and
        /// "Otros" rows become Documentos. ImagenPorDefecto takes the content of the default image
        /// when one is found and keeps its prior value otherwise.
        /// </summary>
        private void readObjetosAsociados(AlmArticulo articulo)
        {
            articulo.Imagenes = readAlmArticuloArchivoByArticulo(articulo.IdArticulo, "Imagen");
            articulo.Documentos = readAlmArticuloArchivoByArticulo(articulo.IdArticulo, "Otros");
            articulo.Notas = readAlmArticuloNotaByArticulo(articulo.IdArticulo);
            articulo.Empresas = readAlmArticuloEmpresaByArticulo(articulo.IdArticulo);
            AlmArticuloArchivo archivoPorDefecto = readAlmArticuloArchivoImagenPorDefecto(articulo.IdArticulo, "Imagen");
            if (archivoPorDefecto != null)
                articulo.ImagenPorDefecto = archivoPorDefecto.Archivo;
            articulo.PersistenceState = PersistenceStateEnum.Unchanged;
        }

        /// <summary>
        /// Same shape as the id-based wrapper, but looks the item up by code through
        /// readAlmArticulo(string). The object it returns carries only the mapped columns.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processReadAlmArticulo(string codigo)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                AlmArticulo almArticulo = readAlmArticulo(codigo);
                result = new BusinessReadResult<AlmArticulo>();
                if (almArticulo != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticulo);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("El artículo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads by code alone and returns only what objectDataBaseToObject maps. It fills no user
        /// or family names and loads no notes, files or companies. Returns null when readByCodigo
        /// finds no row.
        /// </summary>
        private AlmArticulo readAlmArticulo(string codigo)
        {
            try
            {
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                articulosDataBase.setCodigo(codigo);
                if (!articulosDataBase.readByCodigo()) return null;
                AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                return almArticulo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reports only a number in Count. IsSuccess is true even when the count is 0. It pairs
        /// with processReadAlmArticuloByFilterPagination, whose Count is the size of one page
        /// rather than the total.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processCountAlmArticuloByFilter(string searchText, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, bool onlyActive, string tipoArticulo)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                int count = countAlmArticuloByFilter(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, onlyActive, tipoArticulo);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Passes the whole filter to countByFilter unchanged, so the meaning of a 0 id, a false
        /// onlyActive or an empty tipoArticulo is decided there.
        /// </summary>
        private int countAlmArticuloByFilter(string searchText, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, bool onlyActive, string tipoArticulo)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, onlyActive, tipoArticulo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns one page of filtered items. Count is set to the number of items on this page,
        /// not the total. The total comes from processCountAlmArticuloByFilter called with the same
        /// filter.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processReadAlmArticuloByFilterPagination(string searchText, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, int begin, int end, bool onlyActive, string tipoArticulo)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                BusinessContainer<AlmArticulo> almArticuloContainer = readAlmArticuloByFilterPagination(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, begin, end, onlyActive, tipoArticulo);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = almArticuloContainer.Count;
                foreach (AlmArticulo almArticulo in almArticuloContainer)
                    result.Objects.Add(almArticulo);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads the page rows, then enriches each item with names and its company list. Notes and
        /// files are not loaded. Each row costs five name lookups (user, family, subfamily, general
        /// class, general subclass) plus one company query, instead of the full graph that
        /// readAlmArticulo(long) reads.
        /// </summary>
        private BusinessContainer<AlmArticulo> readAlmArticuloByFilterPagination(string searchText, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, int begin, int end, bool onlyActive, string tipoArticulo)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, begin, end, onlyActive, tipoArticulo);
                BusinessContainer<AlmArticulo> result = new BusinessContainer<AlmArticulo>();
                // The container is walked with a non-generic IEnumerator, so each element is cast
                // back to ArticulosDataBase; a different element type would throw
                // InvalidCastException and surface as OrathorException.
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosDataBase articulosDataBase = (ArticulosDataBase)enumerator.Current;
                    AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                    readDescripcionAsociados(almArticulo);
                    almArticulo.Empresas = readAlmArticuloEmpresaByArticulo(almArticulo.IdArticulo);
                    result.Add(almArticulo);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns items for an inventory run, filtered by the id range and by the family, general
        /// class and classification levels as the container query applies them. Items are only
        /// mapped: no names, notes, files or companies are read, so each row costs nothing beyond
        /// the mapping.
        /// </summary>
        public BusinessContainer<AlmArticulo> readAlmArticuloParaInventario(bool incluirTodos, long idArticuloDesde, long idArticuloHasta, long idFamilia, long idFamiliaSub, long idClaseGeneral, long idClaseGeneralSub, long idClasificacion, long idClasificacionSub)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                container.readAlmArticuloParaInventario(incluirTodos, idArticuloDesde, idArticuloHasta, idFamilia, idFamiliaSub, idClaseGeneral, idClaseGeneralSub, idClasificacion, idClasificacionSub);
                BusinessContainer<AlmArticulo> result = new BusinessContainer<AlmArticulo>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosDataBase articulosDataBase = (ArticulosDataBase)enumerator.Current;
                    AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                    result.Add(almArticulo);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts items with positive stock and also reports where they sit in the full filtered
        /// list. The positions are joined with "|" into result.Other. For positions [2, 5, 9],
        /// Other is "2|5|9"; with none, it is the empty string. Count always equals the number of
        /// positions.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processCountAlmArticuloByAlmacenStock(string searchText, DateTime fechaHasta, string tipoAlmacen, string codAlmacen, string codEmpresa)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                List<int> posiciones;
                int count = countAlmArticuloByAlmacenStock(searchText, fechaHasta, tipoAlmacen, codAlmacen, codEmpresa, out posiciones);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = count;
                System.Text.StringBuilder posicionesBuilder = new System.Text.StringBuilder();
                // The separator goes between entries and not after the last one, so "2|5|9" has no
                // trailing "|".
                for (int i = 0; i < posiciones.Count; i++)
                {
                    posicionesBuilder.Append(posiciones[i]);
                    if (i < posiciones.Count - 1)
                        posicionesBuilder.Append("|");
                }
                result.Other = posicionesBuilder.ToString();
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads the filtered rows with 0 and -1 in the last two arguments, where the paged read
        /// passes begin and end. It then computes stock for each row through
        /// getInstance().calcularStock up to fechaHasta. A row counts only when its stock is above
        /// zero, and its 1-based position i + 1 is recorded. Example: stocks [0, 3, -1, 2] give
        /// count 2 and positions [2, 4].
        /// </summary>
        private int countAlmArticuloByAlmacenStock(string searchText, DateTime fechaHasta, string tipoAlmacen, string codAlmacen, string codEmpresa, out List<int> posiciones)
        {
            try
            {
                // Assigned before any query, so the out parameter holds a list on every normal
                // return, including one where no row has stock.
                posiciones = new List<int>();
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                container.readAlmacenStockByFilter(searchText, DateUtil.NullValueGenexus, fechaHasta, 0, 0, 0, 0, 0, 0, 0, -1);
                int count = 0;
                for (int i = 0; i < container.Count; i++)
                {
                    ArticulosDataBase articulosDataBase = (ArticulosDataBase)container[i];
                    // One stock calculation per row read, so the cost of this count grows with the
                    // number of rows the search text matches, not with the number that end up
                    // counted.
                    decimal stock = getInstance().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, articulosDataBase.getIdArticulo(), fechaHasta);
                    if (stock > 0)
                    {
                        count++;
                        // Positions are 1-based indexes into the list read above, not item ids;
                        // position 1 is container[0].
                        posiciones.Add(i + 1);
                    }
                }
                return count;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Paged counterpart of processCountAlmArticuloByAlmacenStock. Count is the number of items
        /// kept on this page after the stock filter, not the number of rows the query returned.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processReadAlmArticuloByAlmacenStock(string searchText, DateTime fechaHasta, string tipoAlmacen, string codAlmacen, string codEmpresa, int begin, int end)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                BusinessContainer<AlmArticulo> almArticuloContainer = readAlmArticuloByAlmacenStock(searchText, fechaHasta, tipoAlmacen, codAlmacen, codEmpresa, begin, end);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = almArticuloContainer.Count;
                foreach (AlmArticulo almArticulo in almArticuloContainer)
                    result.Objects.Add(almArticulo);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// The query cuts the page by begin and end first, and rows with stock at or below zero are
        /// dropped afterwards. A page can therefore come back with fewer items than the range asked
        /// for. Kept items get names and companies as in the filter pagination.
        /// </summary>
        private BusinessContainer<AlmArticulo> readAlmArticuloByAlmacenStock(string searchText, DateTime fechaHasta, string tipoAlmacen, string codAlmacen, string codEmpresa, int begin, int end)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                container.readAlmacenStockByFilter(searchText, DateUtil.NullValueGenexus, fechaHasta, 0, 0, 0, 0, 0, 0, begin, end);
                BusinessContainer<AlmArticulo> result = new BusinessContainer<AlmArticulo>();
                foreach (ArticulosDataBase articulosDataBase in container)
                {
                    decimal stock = getInstance().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, articulosDataBase.getIdArticulo(), fechaHasta);
                    // Zero and negative stock are both skipped, the same rule as the stock > 0
                    // test in countAlmArticuloByAlmacenStock.
                    if (stock <= 0) continue;
                    AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                    readDescripcionAsociados(almArticulo);
                    almArticulo.Empresas = readAlmArticuloEmpresaByArticulo(almArticulo.IdArticulo);
                    result.Add(almArticulo);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts items linked to a cost centre. When the type or the code is null or empty, no
        /// query runs and the count is 0, still reported with IsSuccess true.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processCountAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                int count = countAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Both identifiers must be non-empty before the container is asked; otherwise the initial
        /// 0 is returned unchanged.
        /// </summary>
        private int countAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto)
        {
            try
            {
                int count = 0;
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                if (!String.IsNullOrEmpty(tipoCentroCosto) && !String.IsNullOrEmpty(codCentroCosto))
                {
                    count = container.countAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto);
                }
                return count;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Paged read of the items for a cost centre. Count is the number of items on this page;
        /// the total comes from processCountAlmArticuloByCentroCosto.
        /// </summary>
        public BusinessReadResult<AlmArticulo> processReadAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto, int begin, int end)
        {
            BusinessReadResult<AlmArticulo> result;
            try
            {
                BusinessContainer<AlmArticulo> almArticuloContainer = readAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto, begin, end);
                result = new BusinessReadResult<AlmArticulo>();
                result.Count = almArticuloContainer.Count;
                foreach (AlmArticulo almArticulo in almArticuloContainer)
                    result.Objects.Add(almArticulo);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// When the type or code is null or empty, the read call is skipped and the container is
        /// enumerated as constructed. Rows that are read get names and companies like the other
        /// list reads.
        /// </summary>
        private BusinessContainer<AlmArticulo> readAlmArticuloByCentroCosto(string searchText, string tipoCentroCosto, string codCentroCosto, int begin, int end)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                if (!String.IsNullOrEmpty(tipoCentroCosto) && !String.IsNullOrEmpty(codCentroCosto))
                {
                    container.readAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto, begin, end);
                }
                BusinessContainer<AlmArticulo> result = new BusinessContainer<AlmArticulo>();
                foreach (ArticulosDataBase articulosDataBase in container)
                {
                    AlmArticulo almArticulo = objectDataBaseToObject(articulosDataBase);
                    readDescripcionAsociados(almArticulo);
                    almArticulo.Empresas = readAlmArticuloEmpresaByArticulo(almArticulo.IdArticulo);
                    result.Add(almArticulo);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the item only when it is read for the given cost centre. It returns null when
        /// the type or code is blank or no such row exists. The &amp;&amp; chain stops before the
        /// query when either string is blank. The item is mapped without names or children.
        /// </summary>
        public AlmArticulo readAlmArticuloByCentroCosto(long idArticulo, string tipoCentroCosto, string codCentroCosto)
        {
            try
            {
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                if (!String.IsNullOrEmpty(tipoCentroCosto) && !String.IsNullOrEmpty(codCentroCosto) &&
                    articulosDataBase.readAlmArticuloByCentroCosto(idArticulo, tipoCentroCosto, codCentroCosto))
                {
                    return objectDataBaseToObject(articulosDataBase);
                }
                return null;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Runs updateAlmArticulo and reports the item id under the key "ItemId".
        /// InvalidObjectException reaches its own catch unwrapped because updateAlmArticulo throws
        /// it outside its try block. Other errors land in the general catch with the internal-error
        /// message, including OrathorException raised by the lookups during validation.
        /// </summary>
        public BusinessResult processUpdateAlmArticulo(AlmArticulo almArticulo)
        {
            BusinessResult businessResult;
            try
            {
                updateAlmArticulo(almArticulo);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException e)
            {
                businessResult = BusinessResultHelper<AlmArticulo>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() } },
                    commonAttributes.Translator.Translate("Artículo es inválido"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);

            }
            catch (Exception e)
            {
                businessResult = BusinessResultHelper<AlmArticulo>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() } },
                    commonAttributes.Translator.Translate("El artículo no se pudo actualizar, ocurrió un error interno"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
            return businessResult;
        }

        /// <summary>
        /// Saves an existing item and applies the change flags of its notes, companies, images and
        /// documents in one transaction. Validation runs first, before the transaction, so an
        /// invalid item throws InvalidObjectException with its broken rules and no transaction is
        /// begun. A failure after beginTransaction rolls back and is rethrown. Flags are reset only
        /// after commit, so on failure the caller still holds every pending change.
        /// </summary>
        public void updateAlmArticulo(AlmArticulo almArticulo)
        {
            if (isValidAlmArticulo(almArticulo))
            {
                try
                {
                    getInstance().beginTransaction();

                    // A code that is blank after trimming is replaced by the id as text, on the
                    // object as well as the row. For IdArticulo 57 the code becomes "57".
                    if (string.IsNullOrEmpty(almArticulo.Codigo.Trim()))
                        almArticulo.Codigo = almArticulo.IdArticulo.ToString();
                    ArticulosDataBase articulosDataBase = objectToObjectDataBase(almArticulo);
                    articulosDataBase.update();

                    ArticulosNotasDataBase articulosNotasDataBase;
                    // Notes are applied by state. New rows take the item id and a fresh IdNota,
                    // Modified rows are updated, and Deleted rows are removed. The switch has no
                    // case for Unchanged or NotExist, so those are left alone.
                    foreach (AlmArticuloNota articuloNota in almArticulo.Notas)
                    {
                        articulosNotasDataBase = objectToObjectDataBase(articuloNota);
                        switch (articuloNota.PersistenceState)
                        {
                            case PersistenceStateEnum.New:
                                // The parent id is set on the row before getNextIdNota is called
                                // on it. The number written is copied back to the note, so a later
                                // save addresses the same row.
                                articulosNotasDataBase.setIdArticulo(almArticulo.IdArticulo);
                                articulosNotasDataBase.setIdNota(articulosNotasDataBase.getNextIdNota());
                                articulosNotasDataBase.write();
                                articuloNota.IdNota = articulosNotasDataBase.getIdNota();
                                break;
                            case PersistenceStateEnum.Modified: articulosNotasDataBase.update(); break;
                            case PersistenceStateEnum.Deleted: articulosNotasDataBase.delete(); break;
                        }
                    }

                    ArticulosEmpresasDataBase articulosEmpresasDataBase;
                    // Empresas may be null, so it is guarded here and again in the flag reset
                    // below. Notas, Imagenes and Documentos are iterated without such a check.
                    if (almArticulo.Empresas != null)
                    {
                        foreach (AlmArticuloEmpresa articuloEmpresa in almArticulo.Empresas)
                        {
                            articulosEmpresasDataBase = objectToObjectDataBase(articuloEmpresa);
                            switch (articuloEmpresa.PersistenceState)
                            {
                                case PersistenceStateEnum.New:
                                    // A new company link takes the item id from the parent. No
                                    // number is generated for it, because links are addressed by
                                    // the item id and EmibCod pair that readAlmArticuloEmpresa and
                                    // deleteAlmArticuloEmpresa use.
                                    articulosEmpresasDataBase.setIdArticulo(almArticulo.IdArticulo);
                                    articulosEmpresasDataBase.write();
                                    break;
                                case PersistenceStateEnum.Modified: articulosEmpresasDataBase.update(); break;
                                case PersistenceStateEnum.Deleted: articulosEmpresasDataBase.delete(); break;
                            }
                        }
                    }

                    ArticulosArchivosDataBase articulosImagenesDataBase;
                    // Only Modified and Deleted images and documents reach the database in this
                    // loop. New entries are not inserted here; writeAlmArticuloArchivo is the
                    // method in this class that inserts a file row and assigns its IdArchivo.
                    foreach (AlmArticuloArchivo articuloImagen in almArticulo.Imagenes)
                    {
                        articulosImagenesDataBase = objectToObjectDataBase(articuloImagen);
                        switch (articuloImagen.PersistenceState)
                        {
                            case PersistenceStateEnum.Modified: articulosImagenesDataBase.update(); break;
                            case PersistenceStateEnum.Deleted: articulosImagenesDataBase.delete(); break;
                        }
                    }

                    ArticulosArchivosDataBase articulosDocumentosDataBase;
                    foreach (AlmArticuloArchivo articuloDocumento in almArticulo.Documentos)
                    {
                        articulosDocumentosDataBase = objectToObjectDataBase(articuloDocumento);
                        switch (articuloDocumento.PersistenceState)
                        {
                            case PersistenceStateEnum.Modified: articulosDocumentosDataBase.update(); break;
                            case PersistenceStateEnum.Deleted: articulosDocumentosDataBase.delete(); break;
                        }
                    }

                    // Commit comes before any flag reset, so the in-memory states change only once
                    // the database changes are final.
                    getInstance().commitTransaction();
                    almArticulo.PersistenceState = PersistenceStateEnum.Unchanged;
                    foreach (AlmArticuloNota articuloNota in almArticulo.Notas)
                    {
                        // Deleted children become NotExist rather than Unchanged. The switches
                        // above have no NotExist case, so a later save skips them instead of
                        // deleting them a second time.
                        if (articuloNota.PersistenceState == PersistenceStateEnum.Deleted)
                            articuloNota.PersistenceState = PersistenceStateEnum.NotExist;
                        else
                            articuloNota.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    if (almArticulo.Empresas != null)
                    {
                        foreach (AlmArticuloEmpresa articuloEmpresa in almArticulo.Empresas)
                        {
                            if (articuloEmpresa.PersistenceState == PersistenceStateEnum.Deleted)
                                articuloEmpresa.PersistenceState = PersistenceStateEnum.NotExist;
                            else
                                articuloEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                    foreach (AlmArticuloArchivo articuloImagen in almArticulo.Imagenes)
                    {
                        if (articuloImagen.PersistenceState == PersistenceStateEnum.Deleted)
                            articuloImagen.PersistenceState = PersistenceStateEnum.NotExist;
                        else
                            articuloImagen.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    foreach (AlmArticuloArchivo articuloDocumento in almArticulo.Documentos)
                    {
                        if (articuloDocumento.PersistenceState == PersistenceStateEnum.Deleted)
                            articuloDocumento.PersistenceState = PersistenceStateEnum.NotExist;
                        else
                            articuloDocumento.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                }
                catch (PersistenceException e)
                {
                    // Rollback runs before the rethrow, and the caught exception becomes the inner
                    // exception of the OrathorException.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticulo.GetBrokenRules());
        }

        /// <summary>
        /// Inserts a new item through writeAlmArticulo and reports the new id as "ItemId". For an
        /// invalid item, the id in the error key is the value the caller supplied. After a later
        /// failure it may already be the generated id, because that id is copied to the object
        /// right after the item row is written and rollback does not restore it.
        /// </summary>
        public BusinessResult processWriteAlmArticulo(AlmArticulo almArticulo)
        {
            BusinessResult result;
            try
            {
                writeAlmArticulo(almArticulo);
                result = new BusinessResult();
                result.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() } },
                    commonAttributes.Translator.Translate("Artículo es inválido"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, e);

            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ItemId", Value = almArticulo.IdArticulo.ToString() } },
                    commonAttributes.Translator.Translate("El artículo no se pudo crear, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
            return result;
        }

        /// <summary>
        /// Inserts a new item with its notes and company links in one transaction and returns the
        /// new id. Validation runs before the transaction, so an invalid item throws
        /// InvalidObjectException and nothing is written. Images and documents are not written by
        /// this method.
        /// </summary>
        public long writeAlmArticulo(AlmArticulo almArticulo)
        {
            long idArticulo;
            if (isValidAlmArticulo(almArticulo))
            {
                try
                {
                    getInstance().beginTransaction();

                    ArticulosDataBase articulosDataBase = objectToObjectDataBase(almArticulo);
                    // The id comes from getNextId on the row object. It is set before the code
                    // default below, because the default is built from it.
                    articulosDataBase.setIdArticulo(articulosDataBase.getNextId());

                    // The blank-code default is applied to the row only; almArticulo.Codigo keeps
                    // its blank value, whereas updateAlmArticulo also sets it on the object.
                    // Example: with next id 42 and code "  ", the row is stored with code "42".
                    if (string.IsNullOrEmpty(almArticulo.Codigo.Trim()))
                        articulosDataBase.setCodigo(articulosDataBase.getIdArticulo().ToString());

                    articulosDataBase.write();
                    // Copied back right after the row write, so the notes and company links below
                    // can carry the new id.
                    almArticulo.IdArticulo = articulosDataBase.getIdArticulo();

                    ArticulosNotasDataBase articulosNotasDataBase;
                    // Every note is inserted whatever its PersistenceState. Each one gets the new
                    // item id and its own number from getNextIdNota, which is then copied back to
                    // the note.
                    foreach (AlmArticuloNota articuloNota in almArticulo.Notas)
                    {
                        articuloNota.IdArticulo = almArticulo.IdArticulo;
                        articulosNotasDataBase = objectToObjectDataBase(articuloNota);
                        articulosNotasDataBase.setIdNota(articulosNotasDataBase.getNextIdNota());
                        articulosNotasDataBase.write();
                        articuloNota.IdNota = articulosNotasDataBase.getIdNota();
                    }

                    ArticulosEmpresasDataBase articulosEmpresasDataBase;
                    if (almArticulo.Empresas != null)
                    {
                        foreach (AlmArticuloEmpresa articuloEmpresa in almArticulo.Empresas)
                        {
                            // Company links already marked Deleted or NotExist are skipped. The
                            // rest are inserted with the new item id.
                            if (articuloEmpresa.PersistenceState == PersistenceStateEnum.Deleted || articuloEmpresa.PersistenceState == PersistenceStateEnum.NotExist)
                                continue;
                            articulosEmpresasDataBase = objectToObjectDataBase(articuloEmpresa);
                            articulosEmpresasDataBase.setIdArticulo(almArticulo.IdArticulo);
                            articulosEmpresasDataBase.write();
                        }
                    }

                    getInstance().commitTransaction();
                    almArticulo.PersistenceState = PersistenceStateEnum.Unchanged;
                    foreach (AlmArticuloNota articuloNota in almArticulo.Notas)
                    {
                        if (articuloNota.PersistenceState == PersistenceStateEnum.Deleted)
                            articuloNota.PersistenceState = PersistenceStateEnum.NotExist;
                        else
                            articuloNota.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    if (almArticulo.Empresas != null)
                    {
                        foreach (AlmArticuloEmpresa articuloEmpresa in almArticulo.Empresas)
                        {
                            if (articuloEmpresa.PersistenceState == PersistenceStateEnum.Deleted)
                                articuloEmpresa.PersistenceState = PersistenceStateEnum.NotExist;
                            else
                                articuloEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                    // The returned id is the one copied to the object after the row write, and it
                    // is reached only after commit and the flag reset.
                    idArticulo = almArticulo.IdArticulo;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                throw new InvalidObjectException(almArticulo.GetBrokenRules());
            }
            return idArticulo;
        }

        /// <summary>
        /// Collects external errors on the item and on its company links, then returns the item's
        /// IsValid(). CleanExternalErrors runs first, so errors from an earlier attempt do not
        /// linger. Most checks query the database, so validation can throw OrathorException before
        /// any transaction starts.
        /// </summary>
        private bool isValidAlmArticulo(AlmArticulo articulo)
        {
            articulo.CleanExternalErrors();

            // The duplicate-code check sends the item's own id together with its code. The error
            // goes to the "Code" field.
            if (existsAlmArticulo(articulo.IdArticulo, articulo.Codigo))
                articulo.AddExternalError("Code", "Código de artículo ya existe");
            // Unit of measure and tax code are optional: a value that is blank after trimming
            // skips the lookup and adds no error.
            if (articulo.UmCod.Trim() != string.Empty && !getInstance().existsUnidadDeMedida(articulo.UmCod))
                articulo.AddExternalError("UnitOfMeasurementId", "Unidad de medida no existe");
            if (articulo.IvasCod.Trim() != string.Empty && !getInstance().existsTipoIva(articulo.IvasCod))
                articulo.AddExternalError("TaxId", "Código de I.V.A. no existe");
            // Stock control needs the stockable flag. ControlaStock true with Stockeable false
            // adds an error on "ControlledStock".
            if (articulo.ControlaStock && !articulo.Stockeable)
                articulo.AddExternalError("ControlledStock", "Marque stock para activar esta opción");

            // A blank id counts as 0, meaning no value. Ids read from the database arrive as "0"
            // rather than blank and also parse to 0, so both forms skip the existence checks that
            // follow.
            long idFamilia = articulo.IdArticuloFamilia.Trim() == string.Empty ? 0 : long.Parse(articulo.IdArticuloFamilia);
            long idFamiliaSub = articulo.IdArticuloFamiliaSub.Trim() == string.Empty ? 0 : long.Parse(articulo.IdArticuloFamiliaSub);
            long idClase = articulo.IdArticuloClase1.Trim() == string.Empty ? 0 : long.Parse(articulo.IdArticuloClase1);
            long idClaseSub = articulo.IdArticuloClase1Sub.Trim() == string.Empty ? 0 : long.Parse(articulo.IdArticuloClase1Sub);
            long idClaseGeneral = articulo.IdClaseGeneral.Trim() == string.Empty ? 0 : long.Parse(articulo.IdClaseGeneral);
            long idClaseGeneralSub = articulo.IdClaseGeneralSub.Trim() == string.Empty ? 0 : long.Parse(articulo.IdClaseGeneralSub);

            if (idFamilia > 0 && !this.existsAlmArticuloFamilia(idFamilia))
                articulo.AddExternalError("ItemFamilyId", "Código de familia no existe");
            if (idClase > 0 && !this.existsAlmArticuloClase1(idClase))
                articulo.AddExternalError("ItemClass1Id", "Código de clase no existe");
            if (idClaseGeneral > 0 && !this.existsAlmClaseGeneral(idClaseGeneral))
                articulo.AddExternalError("GeneralClassId", "Código de clase general no existe");

            // Sub-level rule: a sub id without its parent is an error on the parent field; when
            // both are present, the pair must exist. Example: family "" and subfamily "3" give
            // idFamilia 0 and idFamiliaSub 3, so "Código de familia está vacío" is added and the
            // subfamily lookup is skipped.
            if (idFamiliaSub > 0 && idFamilia == 0)
                articulo.AddExternalError("ItemFamilyId", "Código de familia está vacío");
            else if (idFamilia > 0 && idFamiliaSub > 0 && !this.existsAlmArticuloFamiliaSub(idFamilia, idFamiliaSub))
                articulo.AddExternalError("ItemFamilySubId", "Código de subfamilia no existe");

            if (idClaseSub > 0 && idClase == 0)
                articulo.AddExternalError("ItemClass1Id", "Código de clase está vacío");
            else if (idClase > 0 && idClaseSub > 0 && !this.existsAlmArticuloClase1Sub(idClase, idClaseSub))
                articulo.AddExternalError("ItemClass1SubId", "Código de subclase no existe");

            if (idClaseGeneralSub > 0 && idClaseGeneral == 0)
                articulo.AddExternalError("GeneralClassId", "Código de clase general está vacío");
            else if (idClaseGeneral > 0 && idClaseGeneralSub > 0 && !this.existsAlmClaseGeneralSub(idClaseGeneral, idClaseGeneralSub))
                articulo.AddExternalError("GeneralClassSubId", "Código de subclase general no existe");

            // Company links that are not Deleted or NotExist are checked in order. An empty code
            // is recorded and checking goes on. An unknown code, a repeated code or an unknown tax
            // code records one error and stops the loop, so later links are not checked in this
            // pass. These errors land on the link objects, not on the item.
            if (articulo.Empresas != null)
            {
                List<string> emibCodes = new List<string>();
                foreach (AlmArticuloEmpresa almArticuloEmpresa in articulo.Empresas)
                {
                    if (almArticuloEmpresa.PersistenceState != PersistenceStateEnum.Deleted && almArticuloEmpresa.PersistenceState != PersistenceStateEnum.NotExist)
                    {
                        // A blank EmibCod is not added to emibCodes, and the tax-code check below
                        // still runs for that link.
                        if (String.IsNullOrEmpty(almArticuloEmpresa.EmibCod) || almArticuloEmpresa.EmibCod.Trim() == string.Empty)
                            almArticuloEmpresa.AddExternalError("Companies", "Empresa está vacía");
                        else if (!getInstance().existsEmpresaBCtl(almArticuloEmpresa.EmibCod))
                        {
                            almArticuloEmpresa.AddExternalError("Companies", "Empresa asociada no existe");
                            break;
                        }
                        else if (emibCodes.Contains(almArticuloEmpresa.EmibCod))
                        {
                            almArticuloEmpresa.AddExternalError("Companies", "Empresa duplicada");
                            break;
                        }
                        else
                            emibCodes.Add(almArticuloEmpresa.EmibCod);
                        // A link's own tax code is required here, unlike the item-level IvasCod,
                        // which may be blank.
                        if (String.IsNullOrEmpty(almArticuloEmpresa.IvasCod) || almArticuloEmpresa.IvasCod.Trim() == string.Empty)
                            almArticuloEmpresa.AddExternalError("Companies", "Código de I.V.A. está vacío");
                        else if (!getInstance().existsTipoIva(almArticuloEmpresa.IvasCod))
                        {
                            almArticuloEmpresa.AddExternalError("Companies", "Código de I.V.A. asociado no existe");
                            break;
                        }
                    }
                }
            }

            // Returns the item's own IsValid after the external errors above were added; the
            // throwing callers build InvalidObjectException from GetBrokenRules.
            return articulo.IsValid();
        }

        /// <summary>
        /// Deletes by id and reports it as "ItemId". Here the error message goes to the helper
        /// without Translator.Translate, while the Translator itself is still passed along.
        /// </summary>
        public BusinessResult processDeleteAlmArticulo(long idArticulo)
        {
            BusinessResult result;
            try
            {
                deleteAlmArticulo(idArticulo);
                result = new BusinessResult();
                result.PrimaryKey.Add(new FieldValuePair() { Name = "ItemId", Value = idArticulo.ToString() });
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticulo>.GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "ItemId", Value = idArticulo.ToString() } },
                    "El artículo no se pudo borrar, ocurrió un error interno", commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
            return result;
        }

        /// <summary>
        /// Removes the notes, files and company links of the item, then the item row, all in one
        /// transaction, so a failure at any step rolls back the earlier deletions. The child rows
        /// are deleted before the parent row.
        /// </summary>
        public void deleteAlmArticulo(long idArticulo)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosNotasDataBaseContainer articulosNotasDataBase = new ArticulosNotasDataBaseContainer(dataBaseAccess);
                articulosNotasDataBase.deleteByArticulo(idArticulo);
                ArticulosArchivosDataBaseContainer articulosArchivosDataBase = new ArticulosArchivosDataBaseContainer(dataBaseAccess);
                articulosArchivosDataBase.deleteByArticulo(idArticulo);
                ArticulosEmpresasDataBaseContainer articulosEmpresasDataBase = new ArticulosEmpresasDataBaseContainer(dataBaseAccess);
                articulosEmpresasDataBase.deleteByArticulo(idArticulo);
                ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
                articulosDataBase.setIdArticulo(idArticulo);
                articulosDataBase.delete();
                getInstance().commitTransaction();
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
        /// Marks the object deleted only after deleteAlmArticulo returns; if that throws, the
        /// object keeps its state.
        /// </summary>
        public void deleteAlmArticulo(AlmArticulo articulo)
        {
            deleteAlmArticulo(articulo.IdArticulo);
            articulo.setDeleted();
        }

        /// <summary>
        /// Quick search that passes the text and row limit to readByDesc. Items are mapped without
        /// names or children.
        /// </summary>
        public BusinessContainer<AlmArticulo> readAlmArticulo(string searchText, int rows)
        {
            try
            {
                ArticulosDataBaseContainer almArticuloContainer = new ArticulosDataBaseContainer(dataBaseAccess);
                almArticuloContainer.readByDesc(searchText, rows);
                BusinessContainer<AlmArticulo> result = new BusinessContainer<AlmArticulo>();
                IEnumerator enumerator = almArticuloContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosDataBase articulosDataBase = (ArticulosDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Finds an item's last purchase price. It tries readUltimaCompra with 1, then 2, then 3 as
        /// the final argument, and takes the date, price and discount from the first call that
        /// finds a row. When none does, the result carries DateUtil.NullValueGenexus as the date
        /// and 0 for price and discount, so a missing purchase is not an error.
        /// </summary>
        public ArticuloPrecioInfo getPrecioUltimaCompra(long idArticulo, string monedaOrigen, DateTime fechaTransaccion, string codEmpresa, int codProveedor)
        {
            try
            {
                DateTime fecha = DateUtil.NullValueGenexus;
                decimal precio = 0;
                decimal descuento = 0;

                CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(dataBaseAccess);
                // The same row object is reused for each attempt. Values are read only after the
                // call that returned true, so a failed attempt leaves no data behind in the
                // result.
                if (cosfaolDataBase.readUltimaCompra(idArticulo, monedaOrigen, fechaTransaccion, codEmpresa, codProveedor, 1))
                {
                    fecha = cosfaolDataBase.getFCGFEC();
                    precio = cosfaolDataBase.getFCGLPRECO();
                    descuento = cosfaolDataBase.getFCGLDTO();
                }
                else if (cosfaolDataBase.readUltimaCompra(idArticulo, monedaOrigen, fechaTransaccion, codEmpresa, codProveedor, 2))
                {
                    fecha = cosfaolDataBase.getFCGFEC();
                    precio = cosfaolDataBase.getFCGLPRECO();
                    descuento = cosfaolDataBase.getFCGLDTO();
                }
                else if (cosfaolDataBase.readUltimaCompra(idArticulo, monedaOrigen, fechaTransaccion, codEmpresa, codProveedor, 3))
                {
                    fecha = cosfaolDataBase.getFCGFEC();
                    precio = cosfaolDataBase.getFCGLPRECO();
                    descuento = cosfaolDataBase.getFCGLDTO();
                }
                return new ArticuloPrecioInfo { IdArticulo = idArticulo, Fecha = fecha, Precio = precio, Descuento = descuento };
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Maps a row to an item. Flags are stored as "S"/"N", and any value other than "S",
        /// including null, reads as false. Classification ids become strings, so a 0 id becomes "0"
        /// and not an empty string.
        /// </summary>
        private AlmArticulo objectDataBaseToObject(ArticulosDataBase articulosDataBase)
        {
            AlmArticulo almArticulo = new AlmArticulo();
            almArticulo.IdArticulo = articulosDataBase.getIdArticulo();
            almArticulo.Codigo = articulosDataBase.getCodigo();
            almArticulo.Nombre = articulosDataBase.getNombre();
            almArticulo.Descripcion = articulosDataBase.getDescripcion();
            almArticulo.UmCod = articulosDataBase.getUmCod();
            almArticulo.IvasCod = articulosDataBase.getIvasCod();
            almArticulo.Stockeable = (articulosDataBase.getStockeable() == "S");
            almArticulo.ControlaStock = (articulosDataBase.getControlaStock() == "S");
            almArticulo.IdArticuloFamilia = articulosDataBase.getIdArticuloFamilia().ToString();
            almArticulo.IdArticuloFamiliaSub = articulosDataBase.getIdArticuloFamiliaSub().ToString();
            almArticulo.IdArticuloClase1 = articulosDataBase.getIdArticuloClase1().ToString();
            almArticulo.IdArticuloClase1Sub = articulosDataBase.getIdArticuloClase1Sub().ToString();
            almArticulo.IdClaseGeneral = articulosDataBase.getIdClaseGeneral().ToString();
            almArticulo.IdClaseGeneralSub = articulosDataBase.getIdClaseGeneralSub().ToString();
            almArticulo.Activo = (articulosDataBase.getActivo() == "S");
            almArticulo.Usuario = articulosDataBase.getUsuario();
            almArticulo.FechaAlta = articulosDataBase.getFechaAlta();
            // Mapped objects start as Unchanged, so a fresh read is not written back unless
            // something edits it.
            almArticulo.PersistenceState = PersistenceStateEnum.Unchanged;

            return almArticulo;
        }

        /// <summary>
        /// Maps an item to a row. Booleans become "S" or "N". An exactly empty id string becomes 0
        /// and any other string is parsed as a long, so non-numeric text throws FormatException
        /// here.
        /// </summary>
        private ArticulosDataBase objectToObjectDataBase(AlmArticulo articulo)
        {
            ArticulosDataBase articulosDataBase = new ArticulosDataBase(dataBaseAccess);
            articulosDataBase.setIdArticulo(articulo.IdArticulo);
            articulosDataBase.setCodigo(articulo.Codigo);
            articulosDataBase.setNombre(articulo.Nombre);
            articulosDataBase.setDescripcion(articulo.Descripcion);
            articulosDataBase.setUmCod(articulo.UmCod);
            articulosDataBase.setIvasCod(articulo.IvasCod);
            articulosDataBase.setStockeable(articulo.Stockeable ? "S" : "N");
            articulosDataBase.setControlaStock(articulo.ControlaStock ? "S" : "N");

            // Only the exact empty string maps to 0 without parsing. "0", which reads produce,
            // also parses to 0.
            long idArticuloFamilia = articulo.IdArticuloFamilia.Equals(string.Empty) ? 0 : long.Parse(articulo.IdArticuloFamilia);
            articulosDataBase.setIdArticuloFamilia(idArticuloFamilia);

            long idArticuloFamiliaSub = articulo.IdArticuloFamiliaSub.Equals(string.Empty) ? 0 : long.Parse(articulo.IdArticuloFamiliaSub);
            articulosDataBase.setIdArticuloFamiliaSub(idArticuloFamiliaSub);

            long idArticuloClase1 = articulo.IdArticuloClase1.Equals(string.Empty) ? 0 : long.Parse(articulo.IdArticuloClase1);
            articulosDataBase.setIdArticuloClase1(idArticuloClase1);

            long idArticuloClase1Sub = articulo.IdArticuloClase1Sub.Equals(string.Empty) ? 0 : long.Parse(articulo.IdArticuloClase1Sub);
            articulosDataBase.setIdArticuloClase1Sub(idArticuloClase1Sub);

            long idClaseGeneral = articulo.IdClaseGeneral.Equals(string.Empty) ? 0 : long.Parse(articulo.IdClaseGeneral);
            articulosDataBase.setIdClaseGeneral(idClaseGeneral);

            long idClaseGeneralSub = articulo.IdClaseGeneralSub.Equals(string.Empty) ? 0 : long.Parse(articulo.IdClaseGeneralSub);
            articulosDataBase.setIdClaseGeneralSub(idClaseGeneralSub);

            articulosDataBase.setActivo(articulo.Activo ? "S" : "N");
            articulosDataBase.setUsuario(articulo.Usuario);
            articulosDataBase.setFechaAlta(articulo.FechaAlta);
            return articulosDataBase;
        }

        /// <summary>
        /// Existence check for a file row keyed by the item id and file id pair.
        /// </summary>
        public bool existsAlmArticuloArchivo(long idArticulo, long idArchivo)
        {
            try
            {
                ArticulosArchivosDataBase articulosArchivosDataBase = new ArticulosArchivosDataBase(dataBaseAccess);
                articulosArchivosDataBase.setIdArticulo(idArticulo);
                articulosArchivosDataBase.setIdArchivo(idArchivo);
                return articulosArchivosDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the file row mapped to an AlmArticuloArchivo, or null when the key pair has no
        /// row.
        /// </summary>
        public AlmArticuloArchivo readAlmArticuloArchivo(long idArticulo, long idArchivo)
        {
            try
            {
                ArticulosArchivosDataBase articulosArchivosDataBase = new ArticulosArchivosDataBase(dataBaseAccess);
                articulosArchivosDataBase.setIdArticulo(idArticulo);
                articulosArchivosDataBase.setIdArchivo(idArchivo);
                if (!articulosArchivosDataBase.read()) return null;
                return objectDataBaseToObject(articulosArchivosDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Asks readPorDefecto for the default file of the given type for the item.
        /// readObjetosAsociados calls it with "Imagen" and uses only the Archivo of the result.
        /// </summary>
        public AlmArticuloArchivo readAlmArticuloArchivoImagenPorDefecto(long idArticulo, string tipo)
        {
            try
            {
                ArticulosArchivosDataBase articulosArchivosDataBase = new ArticulosArchivosDataBase(dataBaseAccess);
                articulosArchivosDataBase.setIdArticulo(idArticulo);
                articulosArchivosDataBase.setTipo(tipo);
                if (!articulosArchivosDataBase.readPorDefecto()) return null;
                AlmArticuloArchivo almArticuloArchivo = objectDataBaseToObject(articulosArchivosDataBase);
                return almArticuloArchivo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Validates only the file object's own rules, with no check that the item exists, then
        /// updates the row in its own transaction and resets the flag after commit.
        /// </summary>
        public void updateAlmArticuloArchivo(AlmArticuloArchivo almArticuloArchivo)
        {
            if (isValidAlmArticuloArchivo(almArticuloArchivo))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosArchivosDataBase articulosAchivosDataBase = objectToObjectDataBase(almArticuloArchivo);
                    articulosAchivosDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloArchivo.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloArchivo.GetBrokenRules());
        }

        /// <summary>
        /// Takes the next file id from getNextIdArchivo, writes the row and copies the id back to
        /// the object before committing. IdArticulo must already be on the object, because
        /// objectToObjectDataBase copies it as is.
        /// </summary>
        public void writeAlmArticuloArchivo(AlmArticuloArchivo almArticuloArchivo)
        {
            if (isValidAlmArticuloArchivo(almArticuloArchivo))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosArchivosDataBase articulosArchivosDataBase = objectToObjectDataBase(almArticuloArchivo);
                    articulosArchivosDataBase.setIdArchivo(articulosArchivosDataBase.getNextIdArchivo());
                    articulosArchivosDataBase.write();
                    almArticuloArchivo.IdArchivo = articulosArchivosDataBase.getIdArchivo();
                    getInstance().commitTransaction();
                    almArticuloArchivo.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloArchivo.GetBrokenRules());
        }

        /// <summary>
        /// Clears external errors left from earlier calls before asking IsValid, so only the
        /// object's own rules decide.
        /// </summary>
        private bool isValidAlmArticuloArchivo(AlmArticuloArchivo almArticuloArchivo)
        {
            almArticuloArchivo.CleanExternalErrors();
            return almArticuloArchivo.IsValid();
        }

        /// <summary>
        /// Deletes one file row by its key pair in a transaction of its own.
        /// </summary>
        public void deleteAlmArticuloArchivo(long idArticulo, long idArchivo)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosArchivosDataBase articulosArchivosDataBase = new ArticulosArchivosDataBase(dataBaseAccess);
                articulosArchivosDataBase.setIdArticulo(idArticulo);
                articulosArchivosDataBase.setIdArchivo(idArchivo);
                articulosArchivosDataBase.delete();
                getInstance().commitTransaction();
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
        /// Deletes by the object's key pair, then marks it deleted. If the delete throws, the
        /// object's state is not changed.
        /// </summary>
        public void deleteAlmArticuloArchivo(AlmArticuloArchivo almArticuloArchivo)
        {
            deleteAlmArticuloArchivo(almArticuloArchivo.IdArticulo, almArticuloArchivo.IdArchivo);
            almArticuloArchivo.setDeleted();
        }

        /// <summary>
        /// Lists the file rows of an item, filtered by the type string. readObjetosAsociados calls
        /// it with "Imagen" and "Otros".
        /// </summary>
        public BusinessContainer<AlmArticuloArchivo> readAlmArticuloArchivoByArticulo(long idArticulo, string tipo)
        {
            try
            {
                ArticulosArchivosDataBaseContainer container = new ArticulosArchivosDataBaseContainer(dataBaseAccess);
                container.readByArticuloAndTipo(idArticulo, tipo);
                BusinessContainer<AlmArticuloArchivo> result = new BusinessContainer<AlmArticuloArchivo>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosArchivosDataBase articulosArchivosDataBase = (ArticulosArchivosDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosArchivosDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// PorDefecto is true only for "S". Archivo and Size_KB are copied as read.
        /// </summary>
        private AlmArticuloArchivo objectDataBaseToObject(ArticulosArchivosDataBase articulosArchivosDataBase)
        {
            AlmArticuloArchivo almArticuloArchivo = new AlmArticuloArchivo();
            almArticuloArchivo.IdArticulo = articulosArchivosDataBase.getIdArticulo();
            almArticuloArchivo.IdArchivo = articulosArchivosDataBase.getIdArchivo();
            almArticuloArchivo.Tipo = articulosArchivosDataBase.getTipo();
            almArticuloArchivo.Nombre = articulosArchivosDataBase.getNombre();
            almArticuloArchivo.Descripcion = articulosArchivosDataBase.getDescripcion();
            almArticuloArchivo.IdTipoArchivo = articulosArchivosDataBase.getIdTipoArchivo();
            almArticuloArchivo.PorDefecto = (articulosArchivosDataBase.getPorDefecto() == "S");
            almArticuloArchivo.Size_KB = articulosArchivosDataBase.getSize_KB();
            almArticuloArchivo.Archivo = articulosArchivosDataBase.getArchivo();
            almArticuloArchivo.Usuario = articulosArchivosDataBase.getUsuario();
            almArticuloArchivo.FechaAlta = articulosArchivosDataBase.getFechaAlta();
            almArticuloArchivo.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloArchivo;
        }

        /// <summary>
        /// Copies every field, including IdArchivo, so update and delete address the existing row.
        /// writeAlmArticuloArchivo replaces IdArchivo with a new number before writing.
        /// </summary>
        private ArticulosArchivosDataBase objectToObjectDataBase(AlmArticuloArchivo almArticuloArchivo)
        {
            ArticulosArchivosDataBase articulosArchivosDataBase = new ArticulosArchivosDataBase(dataBaseAccess);
            articulosArchivosDataBase.setIdArticulo(almArticuloArchivo.IdArticulo);
            articulosArchivosDataBase.setIdArchivo(almArticuloArchivo.IdArchivo);
            articulosArchivosDataBase.setTipo(almArticuloArchivo.Tipo);
            articulosArchivosDataBase.setNombre(almArticuloArchivo.Nombre);
            articulosArchivosDataBase.setDescripcion(almArticuloArchivo.Descripcion);
            articulosArchivosDataBase.setIdTipoArchivo(almArticuloArchivo.IdTipoArchivo);
            articulosArchivosDataBase.setPorDefecto(almArticuloArchivo.PorDefecto ? "S" : "N");
            articulosArchivosDataBase.setSize_KB(almArticuloArchivo.Size_KB);
            articulosArchivosDataBase.setArchivo(almArticuloArchivo.Archivo);
            articulosArchivosDataBase.setUsuario(almArticuloArchivo.Usuario);
            articulosArchivosDataBase.setFechaAlta(almArticuloArchivo.FechaAlta);
            return articulosArchivosDataBase;
        }

        /// <summary>
        /// Existence check for a note keyed by the item id and note id pair.
        /// </summary>
        public bool existsAlmArticuloNota(long idArticulo, long idNota)
        {
            try
            {
                ArticulosNotasDataBase articulosNotasDataBase = new ArticulosNotasDataBase(dataBaseAccess);
                articulosNotasDataBase.setIdArticulo(idArticulo);
                articulosNotasDataBase.setIdNota(idNota);
                return articulosNotasDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the mapped note or null. UsuarioNombre is not filled here, unlike in
        /// readAlmArticuloNotaByArticulo.
        /// </summary>
        public AlmArticuloNota readAlmArticuloNota(long idArticulo, long idNota)
        {
            try
            {
                ArticulosNotasDataBase articulosNotasDataBase = new ArticulosNotasDataBase(dataBaseAccess);
                articulosNotasDataBase.setIdArticulo(idArticulo);
                articulosNotasDataBase.setIdNota(idNota);
                if (!articulosNotasDataBase.read()) return null;
                return objectDataBaseToObject(articulosNotasDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates one note in its own transaction after checking only the note's own rules.
        /// </summary>
        public void updateAlmArticuloNota(AlmArticuloNota almArticuloNota)
        {
            if (isValidAlmArticuloNota(almArticuloNota))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosNotasDataBase articulosNotasDataBase = objectToObjectDataBase(almArticuloNota);
                    articulosNotasDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloNota.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloNota.GetBrokenRules());
        }

        /// <summary>
        /// Inserts the note with the IdNota already on the object. No next number is fetched here,
        /// unlike the note handling inside writeAlmArticulo and updateAlmArticulo.
        /// </summary>
        public void writeAlmArticuloNota(AlmArticuloNota almArticuloNota)
        {
            if (isValidAlmArticuloNota(almArticuloNota))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosNotasDataBase articulosNotasDataBase = objectToObjectDataBase(almArticuloNota);
                    articulosNotasDataBase.write();
                    getInstance().commitTransaction();
                    almArticuloNota.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloNota.GetBrokenRules());
        }

        /// <summary>
        /// Clears old external errors so the note is judged by its own rules alone.
        /// </summary>
        private bool isValidAlmArticuloNota(AlmArticuloNota almArticuloNota)
        {
            almArticuloNota.CleanExternalErrors();
            return almArticuloNota.IsValid();
        }

        /// <summary>
        /// Deletes one note by key in its own transaction.
        /// </summary>
        public void deleteAlmArticuloNota(long idArticulo, long idNota)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosNotasDataBase articulosNotasDataBase = new ArticulosNotasDataBase(dataBaseAccess);
                articulosNotasDataBase.setIdArticulo(idArticulo);
                articulosNotasDataBase.setIdNota(idNota);
                articulosNotasDataBase.delete();
                getInstance().commitTransaction();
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
        /// The object is marked deleted only after the database delete returns.
        /// </summary>
        public void deleteAlmArticuloNota(AlmArticuloNota almArticuloNota)
        {
            deleteAlmArticuloNota(almArticuloNota.IdArticulo, almArticuloNota.IdNota);
            almArticuloNota.setDeleted();
        }

        /// <summary>
        /// Lists the notes of an item and fills each note's UsuarioNombre from the user record, or
        /// empty when the user is not found. setUnchanged is called after UsuarioNombre is set, so
        /// the note is not left marked as edited.
        /// </summary>
        public BusinessContainer<AlmArticuloNota> readAlmArticuloNotaByArticulo(long idArticulo)
        {
            try
            {
                ArticulosNotasDataBaseContainer container = new ArticulosNotasDataBaseContainer(dataBaseAccess);
                container.readByArticulo(idArticulo);
                BusinessContainer<AlmArticuloNota> result = new BusinessContainer<AlmArticuloNota>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosNotasDataBase articulosNotasDataBase = (ArticulosNotasDataBase)enumerator.Current;
                    AlmArticuloNota almArticuloNota = objectDataBaseToObject(articulosNotasDataBase);
                    UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl(almArticuloNota.Usuario);
                    almArticuloNota.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : string.Empty;
                    almArticuloNota.setUnchanged();
                    result.Add(almArticuloNota);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Note mapping has no flags to convert. The user's display name is left for the caller to
        /// fill.
        /// </summary>
        private AlmArticuloNota objectDataBaseToObject(ArticulosNotasDataBase articulosNotasDataBase)
        {
            AlmArticuloNota almArticuloNota = new AlmArticuloNota();
            almArticuloNota.IdArticulo = articulosNotasDataBase.getIdArticulo();
            almArticuloNota.IdNota = articulosNotasDataBase.getIdNota();
            almArticuloNota.Fecha = articulosNotasDataBase.getFecha();
            almArticuloNota.Usuario = articulosNotasDataBase.getUsuario();
            almArticuloNota.Nota = articulosNotasDataBase.getNota();
            almArticuloNota.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloNota;
        }

        private ArticulosNotasDataBase objectToObjectDataBase(AlmArticuloNota almArticuloNota)
        {
            ArticulosNotasDataBase articulosNotasDataBase = new ArticulosNotasDataBase(dataBaseAccess);
            articulosNotasDataBase.setIdArticulo(almArticuloNota.IdArticulo);
            articulosNotasDataBase.setIdNota(almArticuloNota.IdNota);
            articulosNotasDataBase.setFecha(almArticuloNota.Fecha);
            articulosNotasDataBase.setUsuario(almArticuloNota.Usuario);
            articulosNotasDataBase.setNota(almArticuloNota.Nota);
            return articulosNotasDataBase;
        }

        /// <summary>
        /// Existence check for a company link keyed by the item id and company code.
        /// </summary>
        public bool existsAlmArticuloEmpresa(long idArticulo, string emibCod)
        {
            try
            {
                ArticulosEmpresasDataBase articulosEmpresasDataBase = new ArticulosEmpresasDataBase(dataBaseAccess);
                articulosEmpresasDataBase.setIdArticulo(idArticulo);
                articulosEmpresasDataBase.setEmibCod(emibCod);
                return articulosEmpresasDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the mapped link or null when the item id and code pair has no row.
        /// </summary>
        public AlmArticuloEmpresa readAlmArticuloEmpresa(long idArticulo, string emibCod)
        {
            try
            {
                ArticulosEmpresasDataBase articulosEmpresasDataBase = new ArticulosEmpresasDataBase(dataBaseAccess);
                articulosEmpresasDataBase.setIdArticulo(idArticulo);
                articulosEmpresasDataBase.setEmibCod(emibCod);
                if (!articulosEmpresasDataBase.read()) return null;
                return objectDataBaseToObject(articulosEmpresasDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates a single link after checking only its own rules. The company and tax-code
        /// lookups in isValidAlmArticulo are not run here.
        /// </summary>
        public void updateAlmArticuloEmpresa(AlmArticuloEmpresa almArticuloEmpresa)
        {
            if (isValidAlmArticuloEmpresa(almArticuloEmpresa))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosEmpresasDataBase articulosEmpresasDataBase = objectToObjectDataBase(almArticuloEmpresa);
                    articulosEmpresasDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloEmpresa.GetBrokenRules());
        }

        /// <summary>
        /// Inserts the link exactly as given. The item id must already be on the object, since no
        /// id is generated for company links.
        /// </summary>
        public void writeAlmArticuloEmpresa(AlmArticuloEmpresa almArticuloEmpresa)
        {
            if (isValidAlmArticuloEmpresa(almArticuloEmpresa))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosEmpresasDataBase articulosEmpresasDataBase = objectToObjectDataBase(almArticuloEmpresa);
                    articulosEmpresasDataBase.write();
                    getInstance().commitTransaction();
                    almArticuloEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloEmpresa.GetBrokenRules());
        }

        /// <summary>
        /// Old external errors are cleared so only the link's own rules decide.
        /// </summary>
        private bool isValidAlmArticuloEmpresa(AlmArticuloEmpresa almArticuloEmpresa)
        {
            almArticuloEmpresa.CleanExternalErrors();
            return almArticuloEmpresa.IsValid();
        }

        /// <summary>
        /// Deletes one link by item id and company code in its own transaction.
        /// </summary>
        public void deleteAlmArticuloEmpresa(long idArticulo, string emibCod)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosEmpresasDataBase articulosEmpresasDataBase = new ArticulosEmpresasDataBase(dataBaseAccess);
                articulosEmpresasDataBase.setIdArticulo(idArticulo);
                articulosEmpresasDataBase.setEmibCod(emibCod);
                articulosEmpresasDataBase.delete();
                getInstance().commitTransaction();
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

        public void deleteAlmArticuloEmpresa(AlmArticuloEmpresa almArticuloEmpresa)
        {
            deleteAlmArticuloEmpresa(almArticuloEmpresa.IdArticulo, almArticuloEmpresa.EmibCod);
            almArticuloEmpresa.setDeleted();
        }

        /// <summary>
        /// Lists the company links of an item. No company or tax descriptions are resolved.
        /// </summary>
        public BusinessContainer<AlmArticuloEmpresa> readAlmArticuloEmpresaByArticulo(long idArticulo)
        {
            try
            {
                ArticulosEmpresasDataBaseContainer container = new ArticulosEmpresasDataBaseContainer(dataBaseAccess);
                container.readByArticulo(idArticulo);
                BusinessContainer<AlmArticuloEmpresa> result = new BusinessContainer<AlmArticuloEmpresa>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosEmpresasDataBase articulosEmpresasDataBase = (ArticulosEmpresasDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosEmpresasDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A company link holds only the item id, company code and tax code, and starts as
        /// Unchanged.
        /// </summary>
        private AlmArticuloEmpresa objectDataBaseToObject(ArticulosEmpresasDataBase articulosEmpresasDataBase)
        {
            AlmArticuloEmpresa almArticuloEmpresa = new AlmArticuloEmpresa();
            almArticuloEmpresa.IdArticulo = articulosEmpresasDataBase.getIdArticulo();
            almArticuloEmpresa.EmibCod = articulosEmpresasDataBase.getEmibCod();
            almArticuloEmpresa.IvasCod = articulosEmpresasDataBase.getIvasCod();
            almArticuloEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloEmpresa;
        }

        private ArticulosEmpresasDataBase objectToObjectDataBase(AlmArticuloEmpresa almArticuloEmpresa)
        {
            ArticulosEmpresasDataBase articulosEmpresasDataBase = new ArticulosEmpresasDataBase(dataBaseAccess);
            articulosEmpresasDataBase.setIdArticulo(almArticuloEmpresa.IdArticulo);
            articulosEmpresasDataBase.setEmibCod(almArticuloEmpresa.EmibCod);
            articulosEmpresasDataBase.setIvasCod(almArticuloEmpresa.IvasCod);
            return articulosEmpresasDataBase;
        }

        /// <summary>
        /// Wraps the provider-ordered price query. Count is the number of price rows, and a
        /// failure, including a value that does not parse, yields a read result with a translated
        /// message.
        /// </summary>
        public BusinessReadResult<AlmArticuloPrecio> processReadAlmArticuloPrecioProveedoresByArticulo(long idArticulo)
        {
            BusinessReadResult<AlmArticuloPrecio> result;
            try
            {
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = readAlmArticuloPrecioProveedoresByArticulo(idArticulo);
                result = new BusinessReadResult<AlmArticuloPrecio>();
                result.Count = almArticuloPrecioContainer.Count;
                foreach (AlmArticuloPrecio almArticuloPrecio in almArticuloPrecioContainer)
                    result.Objects.Add(almArticuloPrecio);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloPrecio>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los precios de articulos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Same wrapper over the company-ordered price query.
        /// </summary>
        public BusinessReadResult<AlmArticuloPrecio> processReadAlmArticuloPrecioEmpresasByArticulo(long idArticulo)
        {
            BusinessReadResult<AlmArticuloPrecio> result;
            try
            {
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = readAlmArticuloPrecioEmpresasByArticulo(idArticulo);
                result = new BusinessReadResult<AlmArticuloPrecio>();
                result.Count = almArticuloPrecioContainer.Count;
                foreach (AlmArticuloPrecio almArticuloPrecio in almArticuloPrecioContainer)
                    result.Objects.Add(almArticuloPrecio);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloPrecio>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los precios de articulos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Same wrapper over the currency-ordered price query.
        /// </summary>
        public BusinessReadResult<AlmArticuloPrecio> processReadAlmArticuloPrecioMonedasByArticulo(long idArticulo)
        {
            BusinessReadResult<AlmArticuloPrecio> result;
            try
            {
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = readAlmArticuloPrecioMonedasByArticulo(idArticulo);
                result = new BusinessReadResult<AlmArticuloPrecio>();
                result.Count = almArticuloPrecioContainer.Count;
                foreach (AlmArticuloPrecio almArticuloPrecio in almArticuloPrecioContainer)
                    result.Objects.Add(almArticuloPrecio);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloPrecio>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los precios de articulos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Builds price rows from the string arrays that readPreciosProveedoresByArticulo returns.
        /// Column order here: 0 provider id, 1 date, 2 number, 3 type, 4 company code, 5 line, 6
        /// units, 7 price, 8 discount, 9 amount, 10 currency. Numbers and dates are parsed with the
        /// current culture, and a value that does not parse throws and ends the whole read.
        /// </summary>
        public BusinessContainer<AlmArticuloPrecio> readAlmArticuloPrecioProveedoresByArticulo(long idArticulo)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                List<string[]> result = container.readPreciosProveedoresByArticulo(idArticulo);
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = new BusinessContainer<AlmArticuloPrecio>();
                foreach (string[] registro in result)
                {
                    AlmArticuloPrecio almArticuloPrecio = new AlmArticuloPrecio();
                    almArticuloPrecio.IdArticulo = idArticulo;
                    almArticuloPrecio.IdProveedor = int.Parse(registro[0]);
                    almArticuloPrecio.Fecha = DateTime.Parse(registro[1]);
                    // Text columns that are null, empty or only spaces become String.Empty. Any
                    // other value is kept untrimmed, so " A1 " stays " A1 ".
                    almArticuloPrecio.Numero = (!string.IsNullOrEmpty(registro[2]) && !registro[2].Replace(" ", "").Equals(String.Empty)) ? registro[2] : String.Empty;
                    almArticuloPrecio.Tipo = (!string.IsNullOrEmpty(registro[3]) && !registro[3].Replace(" ", "").Equals(String.Empty)) ? registro[3] : String.Empty;
                    almArticuloPrecio.CodEmpresa = (!string.IsNullOrEmpty(registro[4]) && !registro[4].Replace(" ", "").Equals(String.Empty)) ? registro[4] : String.Empty;
                    almArticuloPrecio.Linea = int.Parse(registro[5]);
                    almArticuloPrecio.Unidades = decimal.Parse(registro[6]);
                    almArticuloPrecio.Precio = decimal.Parse(registro[7]);
                    almArticuloPrecio.Descuento = decimal.Parse(registro[8]);
                    almArticuloPrecio.Importe = decimal.Parse(registro[9]);
                    almArticuloPrecio.Moneda = (!string.IsNullOrEmpty(registro[10]) && !registro[10].Replace(" ", "").Equals(String.Empty)) ? registro[10] : String.Empty;

                    // Provider and company descriptions are looked up for each row, so each price
                    // costs two extra lookups.
                    readDescripcionAsociados(almArticuloPrecio);

                    almArticuloPrecioContainer.Add(almArticuloPrecio);
                }
                return almArticuloPrecioContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same mapping as the provider query, but the columns come in another order: 0 company
        /// code, 1 provider id, 2 date, 3 number, 4 type, 5 line, 6 units, 7 price, 8 discount, 9
        /// amount, 10 currency.
        /// </summary>
        public BusinessContainer<AlmArticuloPrecio> readAlmArticuloPrecioEmpresasByArticulo(long idArticulo)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                List<string[]> result = container.readPreciosEmpresasByArticulo(idArticulo);
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = new BusinessContainer<AlmArticuloPrecio>();
                foreach (string[] registro in result)
                {
                    AlmArticuloPrecio almArticuloPrecio = new AlmArticuloPrecio();
                    almArticuloPrecio.IdArticulo = idArticulo;
                    almArticuloPrecio.CodEmpresa = (!string.IsNullOrEmpty(registro[0]) && !registro[0].Replace(" ", "").Equals(String.Empty)) ? registro[0] : String.Empty;
                    almArticuloPrecio.IdProveedor = int.Parse(registro[1]);
                    almArticuloPrecio.Fecha = DateTime.Parse(registro[2]);
                    almArticuloPrecio.Numero = (!string.IsNullOrEmpty(registro[3]) && !registro[3].Replace(" ", "").Equals(String.Empty)) ? registro[3] : String.Empty;
                    almArticuloPrecio.Tipo = (!string.IsNullOrEmpty(registro[4]) && !registro[4].Replace(" ", "").Equals(String.Empty)) ? registro[4] : String.Empty;
                    almArticuloPrecio.Linea = int.Parse(registro[5]);
                    almArticuloPrecio.Unidades = decimal.Parse(registro[6]);
                    almArticuloPrecio.Precio = decimal.Parse(registro[7]);
                    almArticuloPrecio.Descuento = decimal.Parse(registro[8]);
                    almArticuloPrecio.Importe = decimal.Parse(registro[9]);
                    almArticuloPrecio.Moneda = (!string.IsNullOrEmpty(registro[10]) && !registro[10].Replace(" ", "").Equals(String.Empty)) ? registro[10] : String.Empty;

                    readDescripcionAsociados(almArticuloPrecio);

                    almArticuloPrecioContainer.Add(almArticuloPrecio);
                }
                return almArticuloPrecioContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Currency-ordered variant: 0 currency, 1 date, 2 units, 3 price, 4 discount, 5 amount, 6
        /// provider id, 7 company code, 8 number, 9 type, 10 line.
        /// </summary>
        public BusinessContainer<AlmArticuloPrecio> readAlmArticuloPrecioMonedasByArticulo(long idArticulo)
        {
            try
            {
                ArticulosDataBaseContainer container = new ArticulosDataBaseContainer(dataBaseAccess);
                List<string[]> result = container.readPreciosMonedasByArticulo(idArticulo);
                BusinessContainer<AlmArticuloPrecio> almArticuloPrecioContainer = new BusinessContainer<AlmArticuloPrecio>();
                foreach (string[] registro in result)
                {
                    AlmArticuloPrecio almArticuloPrecio = new AlmArticuloPrecio();
                    almArticuloPrecio.IdArticulo = idArticulo;
                    almArticuloPrecio.Moneda = (!string.IsNullOrEmpty(registro[0]) && !registro[0].Replace(" ", "").Equals(String.Empty)) ? registro[0] : String.Empty;
                    almArticuloPrecio.Fecha = DateTime.Parse(registro[1]);
                    almArticuloPrecio.Unidades = decimal.Parse(registro[2]);
                    almArticuloPrecio.Precio = decimal.Parse(registro[3]);
                    almArticuloPrecio.Descuento = decimal.Parse(registro[4]);
                    almArticuloPrecio.Importe = decimal.Parse(registro[5]);
                    almArticuloPrecio.IdProveedor = int.Parse(registro[6]);
                    almArticuloPrecio.CodEmpresa = (!string.IsNullOrEmpty(registro[7]) && !registro[7].Replace(" ", "").Equals(String.Empty)) ? registro[7] : String.Empty;
                    almArticuloPrecio.Numero = (!string.IsNullOrEmpty(registro[8]) && !registro[8].Replace(" ", "").Equals(String.Empty)) ? registro[8] : String.Empty;
                    almArticuloPrecio.Tipo = (!string.IsNullOrEmpty(registro[9]) && !registro[9].Replace(" ", "").Equals(String.Empty)) ? registro[9] : String.Empty;
                    almArticuloPrecio.Linea = int.Parse(registro[10]);

                    readDescripcionAsociados(almArticuloPrecio);

                    almArticuloPrecioContainer.Add(almArticuloPrecio);
                }
                return almArticuloPrecioContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Fills the provider and company descriptions when found and leaves them unset otherwise.
        /// The state is set to Unchanged last, so the filled row reads as unedited.
        /// </summary>
        private void readDescripcionAsociados(AlmArticuloPrecio articuloPrecio)
        {
            ProveedorBCtl proveedorBCtl = getInstance().readCabezalProveedor(articuloPrecio.IdProveedor);
            if (proveedorBCtl != null)
                articuloPrecio.DescProveedor = proveedorBCtl.ProveedorToString;
            VelvoRia.Core.Comunes.EmpresaBCtl empresaBCtl = getInstance().readEmpresaBCtlBase(articuloPrecio.CodEmpresa);
            if (empresaBCtl != null)
                articuloPrecio.DescEmpresa = empresaBCtl.EmpresaToString;
            articuloPrecio.PersistenceState = PersistenceStateEnum.Unchanged;
        }

        /*** ArticulosFamilias ***/
        public BusinessReadResult<AlmArticuloFamilia> processCountAlmArticuloFamiliaByFiltroAndEstado(string searchText, bool activo)
        {
            // Counts families matching the search text and active flag. It pairs with
            // processReadAlmArticuloFamiliaPagination, whose Count is only the size of the page.
            BusinessReadResult<AlmArticuloFamilia> result;
            try
            {
                int count = countAlmArticuloFamiliaByFiltroAndEstado(searchText, activo);
                result = new BusinessReadResult<AlmArticuloFamilia>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamilia>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las familias de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw count; unlike its wrapper, failures surface as OrathorException.
        /// </summary>
        public int countAlmArticuloFamiliaByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                ArticulosFamiliasDataBaseContainer container = new ArticulosFamiliasDataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for families; Count holds the number of rows on this page.
        /// </summary>
        public BusinessReadResult<AlmArticuloFamilia> processReadAlmArticuloFamiliaPagination(string searchText, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmArticuloFamilia> result;
            try
            {
                BusinessContainer<AlmArticuloFamilia> almArticuloFamiliaContainer = readAlmArticuloFamiliaPagination(searchText, activo, begin, end);
                result = new BusinessReadResult<AlmArticuloFamilia>();
                result.Count = almArticuloFamiliaContainer.Count;
                foreach (AlmArticuloFamilia almArticuloFamilia in almArticuloFamiliaContainer)
                    result.Objects.Add(almArticuloFamilia);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamilia>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las familias de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }
        
        /// <summary>
        /// Reads one page of families by text and active flag and maps each row. Families have no
        /// child rows to load.
        /// </summary>
        public BusinessContainer<AlmArticuloFamilia> readAlmArticuloFamiliaPagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                ArticulosFamiliasDataBaseContainer container = new ArticulosFamiliasDataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<AlmArticuloFamilia> result = new BusinessContainer<AlmArticuloFamilia>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasDataBase articulosFamiliasDataBase = (ArticulosFamiliasDataBase)enumerator.Current;
                    AlmArticuloFamilia almArticuloFamilia = objectDataBaseToObject(articulosFamiliasDataBase);
                    result.Add(almArticuloFamilia);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// isValidAlmArticulo calls this for an item's family id when it is above 0.
        /// </summary>
        public bool existsAlmArticuloFamilia(long idArticuloFamilia)
        {
            try
            {
                ArticulosFamiliasDataBase articulosFamiliasDataBase = new ArticulosFamiliasDataBase(dataBaseAccess);
                articulosFamiliasDataBase.setIdArticuloFamilia(idArticuloFamilia);
                return articulosFamiliasDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing family gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmArticuloFamilia> processReadAlmArticuloFamilia(long idArticuloFamilia)
        {
            BusinessReadResult<AlmArticuloFamilia> result;
            try
            {
                AlmArticuloFamilia almArticuloFamilia = readAlmArticuloFamilia(idArticuloFamilia);
                result = new BusinessReadResult<AlmArticuloFamilia>();
                if (almArticuloFamilia != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloFamilia);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamilia>.GetBusinessReadResult(commonAttributes.Translator.Translate("La familia del articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// readDescripcionAsociados calls this once per item it decorates, so list reads run one
        /// family query per row.
        /// </summary>
        public AlmArticuloFamilia readAlmArticuloFamilia(long idArticuloFamilia)
        {
            try
            {
                ArticulosFamiliasDataBase articulosFamiliasDataBase = new ArticulosFamiliasDataBase(dataBaseAccess);
                articulosFamiliasDataBase.setIdArticuloFamilia(idArticuloFamilia);
                if (!articulosFamiliasDataBase.read()) return null;
                return objectDataBaseToObject(articulosFamiliasDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Wrapper for the code-and-name lookup; a non-numeric code ends up as a failed read
        /// result.
        /// </summary>
        public BusinessReadResult<AlmArticuloFamilia> processReadAlmArticuloFamiliaByCodDesc(string codigo, string descripcion)
        {
            BusinessReadResult<AlmArticuloFamilia> result;
            try
            {
                AlmArticuloFamilia almArticuloFamilia = readAlmArticuloFamiliaByCodDesc(codigo, descripcion);
                result = new BusinessReadResult<AlmArticuloFamilia>();
                if (almArticuloFamilia != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloFamilia);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamilia>.GetBusinessReadResult(commonAttributes.Translator.Translate("La familia de artículo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// The code must be numeric: long.Parse turns it into the family id, and a non-numeric code
        /// throws, rethrown as OrathorException. Both the id and the name are set before
        /// readByCodeDesc runs.
        /// </summary>
        public AlmArticuloFamilia readAlmArticuloFamiliaByCodDesc(string codigo, string descripcion)
        {
            try
            {
                ArticulosFamiliasDataBase articulosFamiliasDataBase = new ArticulosFamiliasDataBase(dataBaseAccess);
                articulosFamiliasDataBase.setIdArticuloFamilia(long.Parse(codigo));
                articulosFamiliasDataBase.setNombre(descripcion);
                if (!articulosFamiliasDataBase.readByCodeDesc()) return null;
                return objectDataBaseToObject(articulosFamiliasDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts families by text, without the active-flag filter that
        /// countAlmArticuloFamiliaByFiltroAndEstado applies.
        /// </summary>
        public int countAlmArticuloFamiliaByFilter(string searchText)
        {
            try
            {
                ArticulosFamiliasDataBaseContainer container = new ArticulosFamiliasDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text alone; pairs with countAlmArticuloFamiliaByFilter for the total.
        /// </summary>
        public BusinessContainer<AlmArticuloFamilia> readAlmArticuloFamiliaByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ArticulosFamiliasDataBaseContainer container = new ArticulosFamiliasDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmArticuloFamilia> result = new BusinessContainer<AlmArticuloFamilia>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasDataBase articulosFamiliasDataBase = (ArticulosFamiliasDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosFamiliasDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the family row after checking only the family's own rules.
        /// </summary>
        public void updateAlmArticuloFamilia(AlmArticuloFamilia almArticuloFamilia)
        {
            if (isValidAlmArticuloFamilia(almArticuloFamilia))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosFamiliasDataBase articulosFamiliasDataBase = objectToObjectDataBase(almArticuloFamilia);
                    articulosFamiliasDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloFamilia.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloFamilia.GetBrokenRules());
        }

        /// <summary>
        /// Writes the family with the id already on the object; no id is generated here, unlike in
        /// writeAlmArticulo.
        /// </summary>
        public void writeAlmArticuloFamilia(AlmArticuloFamilia almArticuloFamilia)
        {
            if (isValidAlmArticuloFamilia(almArticuloFamilia))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosFamiliasDataBase articulosFamiliasDataBase = objectToObjectDataBase(almArticuloFamilia);
                    articulosFamiliasDataBase.write();
                    getInstance().commitTransaction();
                    almArticuloFamilia.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloFamilia.GetBrokenRules());
        }

        /// <summary>
        /// Stale external errors are cleared first, so the answer rests on the family's own rules.
        /// </summary>
        private bool isValidAlmArticuloFamilia(AlmArticuloFamilia almArticuloFamilia)
        {
            almArticuloFamilia.CleanExternalErrors();
            return almArticuloFamilia.IsValid();
        }

        /// <summary>
        /// Removes only the family row. Items and subfamilies that hold this family id are not
        /// touched by this method.
        /// </summary>
        public void deleteAlmArticuloFamilia(long idArticuloFamilia)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosFamiliasDataBase articulosFamiliasDataBase = new ArticulosFamiliasDataBase(dataBaseAccess);
                articulosFamiliasDataBase.setIdArticuloFamilia(idArticuloFamilia);
                articulosFamiliasDataBase.delete();
                getInstance().commitTransaction();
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
        /// Deletes by IdArticuloFamilia and marks the object deleted only once that succeeds.
        /// </summary>
        public void deleteAlmArticuloFamilia(AlmArticuloFamilia almArticuloFamilia)
        {
            deleteAlmArticuloFamilia(almArticuloFamilia.IdArticuloFamilia);
            almArticuloFamilia.setDeleted();
        }

        /// <summary>
        /// Search by description with the row limit passed to readByDesc.
        /// </summary>
        public BusinessContainer<AlmArticuloFamilia> readAlmArticuloFamilia(string searchText, int rows)
        {
            try
            {
                ArticulosFamiliasDataBaseContainer container = new ArticulosFamiliasDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmArticuloFamilia> result = new BusinessContainer<AlmArticuloFamilia>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasDataBase articulosFamiliasDataBase = (ArticulosFamiliasDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosFamiliasDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Activo is true only for "S"; any other stored value reads as inactive.
        /// </summary>
        private AlmArticuloFamilia objectDataBaseToObject(ArticulosFamiliasDataBase articulosFamiliasDataBase)
        {
            AlmArticuloFamilia almArticuloFamilia = new AlmArticuloFamilia();
            almArticuloFamilia.IdArticuloFamilia = articulosFamiliasDataBase.getIdArticuloFamilia();
            almArticuloFamilia.Nombre = articulosFamiliasDataBase.getNombre();
            almArticuloFamilia.Activo = (articulosFamiliasDataBase.getActivo() == "S");
            almArticuloFamilia.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloFamilia;
        }

        /// <summary>
        /// Activo is stored as "S" or "N", the form the reader above expects.
        /// </summary>
        private ArticulosFamiliasDataBase objectToObjectDataBase(AlmArticuloFamilia almArticuloFamilia)
        {
            ArticulosFamiliasDataBase articulosFamiliasDataBase = new ArticulosFamiliasDataBase(dataBaseAccess);
            articulosFamiliasDataBase.setIdArticuloFamilia(almArticuloFamilia.IdArticuloFamilia);
            articulosFamiliasDataBase.setNombre(almArticuloFamilia.Nombre);
            articulosFamiliasDataBase.setActivo(almArticuloFamilia.Activo ? "S" : "N");
            return articulosFamiliasDataBase;
        }

        /*** ArticulosFamiliasSubs ***/
        
        public BusinessReadResult<AlmArticuloFamiliaSub> processCountAlmArticuloFamiliaSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            // Counts subfamilies for the long passed as clase, matching the text and active flag.
            // The total pairs with the paged read, whose Count is the page size.
            BusinessReadResult<AlmArticuloFamiliaSub> result;
            try
            {
                int count = countAlmArticuloFamiliaSubByFiltroAndEstado(searchText, clase, activo);
                result = new BusinessReadResult<AlmArticuloFamiliaSub>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamiliaSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subfamilias de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Passes text, parent id and flag to countByFiltroAndEstado and returns the raw number.
        /// </summary>
        public int countAlmArticuloFamiliaSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                ArticulosFamiliasSubDataBaseContainer container = new ArticulosFamiliasSubDataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, clase, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for subfamilies; Count holds the rows on this page.
        /// </summary>
        public BusinessReadResult<AlmArticuloFamiliaSub> processReadAlmArticuloFamiliaSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmArticuloFamiliaSub> result;
            try
            {
                BusinessContainer<AlmArticuloFamiliaSub> almArticuloFamiliaSubContainer = readAlmArticuloFamiliaSubPagination(searchText, clase, activo, begin, end);
                result = new BusinessReadResult<AlmArticuloFamiliaSub>();
                result.Count = almArticuloFamiliaSubContainer.Count;
                foreach (AlmArticuloFamiliaSub almArticuloFamiliaSub in almArticuloFamiliaSubContainer)
                    result.Objects.Add(almArticuloFamiliaSub);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamiliaSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subfamilias de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads one page of subfamilies for one parent id, filtered by text and active flag.
        /// </summary>
        public BusinessContainer<AlmArticuloFamiliaSub> readAlmArticuloFamiliaSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                ArticulosFamiliasSubDataBaseContainer container = new ArticulosFamiliasSubDataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, clase, activo, begin, end);
                BusinessContainer<AlmArticuloFamiliaSub> result = new BusinessContainer<AlmArticuloFamiliaSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = (ArticulosFamiliasSubDataBase)enumerator.Current;
                    AlmArticuloFamiliaSub almArticuloFamiliaSub = objectDataBaseToObject(articulosFamiliasSubDataBase);
                    result.Add(almArticuloFamiliaSub);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Subfamilies are keyed by the pair of family id and subfamily id, and both are set before
        /// exists() runs. isValidAlmArticulo calls this only when both ids are above 0.
        /// </summary>
        public bool existsAlmArticuloFamiliaSub(long idArticuloFamilia, long idArticuloFamiliaSub)
        {
            try
            {
                ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = new ArticulosFamiliasSubDataBase(dataBaseAccess);
                articulosFamiliasSubDataBase.setIdArticuloFamilia(idArticuloFamilia);
                articulosFamiliasSubDataBase.setIdArticuloFamiliaSub(idArticuloFamiliaSub);
                return articulosFamiliasSubDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing pair gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmArticuloFamiliaSub> processReadAlmArticuloFamiliaSub(long idArticuloFamilia, long idArticuloFamiliaSub)
        {
            BusinessReadResult<AlmArticuloFamiliaSub> result;
            try
            {
                AlmArticuloFamiliaSub almArticuloFamiliaSub = readAlmArticuloFamiliaSub(idArticuloFamilia, idArticuloFamiliaSub);
                result = new BusinessReadResult<AlmArticuloFamiliaSub>();
                if (almArticuloFamiliaSub != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloFamiliaSub);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloFamiliaSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("La subfamilia del articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// readDescripcionAsociados calls this with an item's family and subfamily ids. It returns
        /// null when the pair has no row.
        /// </summary>
        public AlmArticuloFamiliaSub readAlmArticuloFamiliaSub(long idArticuloFamilia, long idArticuloFamiliaSub)
        {
            try
            {
                ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = new ArticulosFamiliasSubDataBase(dataBaseAccess);
                articulosFamiliasSubDataBase.setIdArticuloFamilia(idArticuloFamilia);
                articulosFamiliasSubDataBase.setIdArticuloFamiliaSub(idArticuloFamiliaSub);
                if (!articulosFamiliasSubDataBase.read()) return null;
                return objectDataBaseToObject(articulosFamiliasSubDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts subfamilies by text across all parents; no parent id is passed.
        /// </summary>
        public int countAlmArticuloFamiliaSubByFilter(string searchText)
        {
            try
            {
                ArticulosFamiliasSubDataBaseContainer container = new ArticulosFamiliasSubDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text across all parents; pairs with countAlmArticuloFamiliaSubByFilter.
        /// </summary>
        public BusinessContainer<AlmArticuloFamiliaSub> readAlmArticuloFamiliaSubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ArticulosFamiliasSubDataBaseContainer container = new ArticulosFamiliasSubDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmArticuloFamiliaSub> result = new BusinessContainer<AlmArticuloFamiliaSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = (ArticulosFamiliasSubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosFamiliasSubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the subfamily addressed by both key parts after checking only its own rules.
        /// </summary>
        public void updateAlmArticuloFamiliaSub(AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            if (isValidAlmArticuloFamiliaSub(almArticuloFamiliaSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = objectToObjectDataBase(almArticuloFamiliaSub);
                    articulosFamiliasSubDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloFamiliaSub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloFamiliaSub.GetBrokenRules());
        }

        /// <summary>
        /// Inserts with both key parts taken from the object. Nothing in this method checks that
        /// the parent family exists.
        /// </summary>
        public void writeAlmArticuloFamiliaSub(AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            if (isValidAlmArticuloFamiliaSub(almArticuloFamiliaSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = objectToObjectDataBase(almArticuloFamiliaSub);
                    articulosFamiliasSubDataBase.write();
                    getInstance().commitTransaction();
                    almArticuloFamiliaSub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloFamiliaSub.GetBrokenRules());
        }

        /// <summary>
        /// Clears stale external errors before the subfamily's own rules are evaluated.
        /// </summary>
        private bool isValidAlmArticuloFamiliaSub(AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            almArticuloFamiliaSub.CleanExternalErrors();
            return almArticuloFamiliaSub.IsValid();
        }

        /// <summary>
        /// Removes only the subfamily row keyed by both ids.
        /// </summary>
        public void deleteAlmArticuloFamiliaSub(long idArticuloFamilia, long idArticuloFamiliaSub)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = new ArticulosFamiliasSubDataBase(dataBaseAccess);
                articulosFamiliasSubDataBase.setIdArticuloFamilia(idArticuloFamilia);
                articulosFamiliasSubDataBase.setIdArticuloFamiliaSub(idArticuloFamiliaSub);
                articulosFamiliasSubDataBase.delete();
                getInstance().commitTransaction();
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
        /// Uses both key parts from the object and marks it deleted after the delete returns.
        /// </summary>
        public void deleteAlmArticuloFamiliaSub(AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            deleteAlmArticuloFamiliaSub(almArticuloFamiliaSub.IdArticuloFamilia, almArticuloFamiliaSub.IdArticuloFamiliaSub);
            almArticuloFamiliaSub.setDeleted();
        }

        /// <summary>
        /// Search by description with a row limit; the results are not restricted to one parent.
        /// </summary>
        public BusinessContainer<AlmArticuloFamiliaSub> readAlmArticuloFamiliaSub(string searchText, int rows)
        {
            try
            {
                ArticulosFamiliasSubDataBaseContainer container = new ArticulosFamiliasSubDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmArticuloFamiliaSub> result = new BusinessContainer<AlmArticuloFamiliaSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = (ArticulosFamiliasSubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosFamiliasSubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Copies both key parts and maps Activo from "S".
        /// </summary>
        private AlmArticuloFamiliaSub objectDataBaseToObject(ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase)
        {
            AlmArticuloFamiliaSub almArticuloFamiliaSub = new AlmArticuloFamiliaSub();
            almArticuloFamiliaSub.IdArticuloFamilia = articulosFamiliasSubDataBase.getIdArticuloFamilia();
            almArticuloFamiliaSub.IdArticuloFamiliaSub = articulosFamiliasSubDataBase.getIdArticuloFamiliaSub();
            almArticuloFamiliaSub.Nombre = articulosFamiliasSubDataBase.getNombre();
            almArticuloFamiliaSub.Activo = (articulosFamiliasSubDataBase.getActivo() == "S");
            almArticuloFamiliaSub.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloFamiliaSub;
        }

        /// <summary>
        /// Both key parts are copied, so update and delete address the same composite row.
        /// </summary>
        private ArticulosFamiliasSubDataBase objectToObjectDataBase(AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            ArticulosFamiliasSubDataBase articulosFamiliasSubDataBase = new ArticulosFamiliasSubDataBase(dataBaseAccess);
            articulosFamiliasSubDataBase.setIdArticuloFamilia(almArticuloFamiliaSub.IdArticuloFamilia);
            articulosFamiliasSubDataBase.setIdArticuloFamiliaSub(almArticuloFamiliaSub.IdArticuloFamiliaSub);
            articulosFamiliasSubDataBase.setNombre(almArticuloFamiliaSub.Nombre);
            articulosFamiliasSubDataBase.setActivo(almArticuloFamiliaSub.Activo ? "S" : "N");
            return articulosFamiliasSubDataBase;
        }

        /// <summary>
        /// Counts Clase1 classes by text and active flag. It pairs with the paged read, whose Count
        /// is only the page size.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1> processCountAlmArticuloClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            BusinessReadResult<AlmArticuloClase1> result;
            try
            {
                int count = countAlmArticuloClase1ByFiltroAndEstado(searchText, activo);
                result = new BusinessReadResult<AlmArticuloClase1>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las clasificaciones de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw count, with failures rethrown as OrathorException.
        /// </summary>
        public int countAlmArticuloClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                ArticulosClase1DataBaseContainer container = new ArticulosClase1DataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for Clase1 classes.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1> processReadAlmArticuloClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmArticuloClase1> result;
            try
            {
                BusinessContainer<AlmArticuloClase1> almArticuloClase1Container = readAlmArticuloClase1Pagination(searchText, activo, begin, end);
                result = new BusinessReadResult<AlmArticuloClase1>();
                result.Count = almArticuloClase1Container.Count;
                foreach (AlmArticuloClase1 almArticuloClase1 in almArticuloClase1Container)
                    result.Objects.Add(almArticuloClase1);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las clasificaciones de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads one page of Clase1 classes by text and active flag; rows are only mapped.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1> readAlmArticuloClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                ArticulosClase1DataBaseContainer container = new ArticulosClase1DataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<AlmArticuloClase1> result = new BusinessContainer<AlmArticuloClase1>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1DataBase articulosClase1DataBase = (ArticulosClase1DataBase)enumerator.Current;
                    AlmArticuloClase1 almArticuloClase1 = objectDataBaseToObject(articulosClase1DataBase);
                    result.Add(almArticuloClase1);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// isValidAlmArticulo calls this for the item's Clase1 id when it is above 0.
        /// </summary>
        public bool existsAlmArticuloClase1(long idArticuloClase1)
        {
            try
            {
                ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(dataBaseAccess);
                articulosClase1DataBase.setIdArticuloClase1(idArticuloClase1);
                return articulosClase1DataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing class gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1> processReadAlmArticuloClase1(long idArticuloClase1)
        {
            BusinessReadResult<AlmArticuloClase1> result;
            try
            {
                AlmArticuloClase1 almArticuloClase1 = readAlmArticuloClase1(idArticuloClase1);
                result = new BusinessReadResult<AlmArticuloClase1>();
                if (almArticuloClase1 != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloClase1);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1>.GetBusinessReadResult(commonAttributes.Translator.Translate("La clasificación del articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the mapped class or null. Item reads here do not call it, since Clase1 names are
        /// not resolved for items.
        /// </summary>
        public AlmArticuloClase1 readAlmArticuloClase1(long idArticuloClase1)
        {
            try
            {
                ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(dataBaseAccess);
                articulosClase1DataBase.setIdArticuloClase1(idArticuloClase1);
                if (!articulosClase1DataBase.read()) return null;
                return objectDataBaseToObject(articulosClase1DataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Wrapper for the code-and-name lookup of a Clase1 class.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1> processReadAlmArticuloClase1ByCodDesc(string codigo, string descripcion)
        {
            BusinessReadResult<AlmArticuloClase1> result;
            try
            {
                AlmArticuloClase1 almArticuloClase1 = readAlmArticuloClase1ByCodDesc(codigo, descripcion);
                result = new BusinessReadResult<AlmArticuloClase1>();
                if (almArticuloClase1 != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloClase1);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1>.GetBusinessReadResult(commonAttributes.Translator.Translate("La clasificación del artículo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// The code is parsed as a long into the class id, so non-numeric text throws. The name is
        /// set too before readByCodeDesc.
        /// </summary>
        public AlmArticuloClase1 readAlmArticuloClase1ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(dataBaseAccess);
                articulosClase1DataBase.setIdArticuloClase1(long.Parse(codigo));
                articulosClase1DataBase.setNombre(descripcion);
                if (!articulosClase1DataBase.readByCodeDesc()) return null;
                return objectDataBaseToObject(articulosClase1DataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts Clase1 classes by text without the active filter.
        /// </summary>
        public int countAlmArticuloClase1ByFilter(string searchText)
        {
            try
            {
                ArticulosClase1DataBaseContainer container = new ArticulosClase1DataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text alone; pairs with countAlmArticuloClase1ByFilter.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1> readAlmArticuloClase1ByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ArticulosClase1DataBaseContainer container = new ArticulosClase1DataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmArticuloClase1> result = new BusinessContainer<AlmArticuloClase1>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1DataBase articulosClase1DataBase = (ArticulosClase1DataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosClase1DataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the class row after checking only its own rules.
        /// </summary>
        public void updateAlmArticuloClase1(AlmArticuloClase1 almArticuloClase1)
        {
            if (isValidAlmArticuloClase1(almArticuloClase1))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosClase1DataBase articulosClase1DataBase = objectToObjectDataBase(almArticuloClase1);
                    articulosClase1DataBase.update();
                    getInstance().commitTransaction();
                    almArticuloClase1.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloClase1.GetBrokenRules());
        }

        /// <summary>
        /// Inserts with the id already on the object; no number is generated.
        /// </summary>
        public void writeAlmArticuloClase1(AlmArticuloClase1 almArticuloClase1)
        {
            if (isValidAlmArticuloClase1(almArticuloClase1))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosClase1DataBase articulosClase1DataBase = objectToObjectDataBase(almArticuloClase1);
                    articulosClase1DataBase.write();
                    getInstance().commitTransaction();
                    almArticuloClase1.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloClase1.GetBrokenRules());
        }

        /// <summary>
        /// Old external errors are cleared before IsValid decides.
        /// </summary>
        private bool isValidAlmArticuloClase1(AlmArticuloClase1 almArticuloClase1)
        {
            almArticuloClase1.CleanExternalErrors();
            return almArticuloClase1.IsValid();
        }

        /// <summary>
        /// Removes only the class row; subclasses and items holding this id are not touched here.
        /// </summary>
        public void deleteAlmArticuloClase1(long idArticuloClase1)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(dataBaseAccess);
                articulosClase1DataBase.setIdArticuloClase1(idArticuloClase1);
                articulosClase1DataBase.delete();
                getInstance().commitTransaction();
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
        /// Marks the object deleted only after the delete by IdArticuloClase1 returns.
        /// </summary>
        public void deleteAlmArticuloClase1(AlmArticuloClase1 almArticuloClase1)
        {
            deleteAlmArticuloClase1(almArticuloClase1.IdArticuloClase1);
            almArticuloClase1.setDeleted();
        }

        /// <summary>
        /// Search by description with a row limit passed to readByDesc.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1> readAlmArticuloClase1(string searchText, int rows)
        {
            try
            {
                ArticulosClase1DataBaseContainer container = new ArticulosClase1DataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmArticuloClase1> result = new BusinessContainer<AlmArticuloClase1>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1DataBase articulosClase1DataBase = (ArticulosClase1DataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosClase1DataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Activo is true only for "S".
        /// </summary>
        private AlmArticuloClase1 objectDataBaseToObject(ArticulosClase1DataBase articulosClase1DataBase)
        {
            AlmArticuloClase1 almArticuloClase1 = new AlmArticuloClase1();
            almArticuloClase1.IdArticuloClase1 = articulosClase1DataBase.getIdArticuloClase1();
            almArticuloClase1.Nombre = articulosClase1DataBase.getNombre();
            almArticuloClase1.Activo = (articulosClase1DataBase.getActivo() == "S");
            almArticuloClase1.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloClase1;
        }

        /// <summary>
        /// Activo is written as "S" or "N".
        /// </summary>
        private ArticulosClase1DataBase objectToObjectDataBase(AlmArticuloClase1 almArticuloClase1)
        {
            ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(dataBaseAccess);
            articulosClase1DataBase.setIdArticuloClase1(almArticuloClase1.IdArticuloClase1);
            articulosClase1DataBase.setNombre(almArticuloClase1.Nombre);
            articulosClase1DataBase.setActivo(almArticuloClase1.Activo ? "S" : "N");
            return articulosClase1DataBase;
        }

        /*** ArticulosClase1Subs ***/

        public BusinessReadResult<AlmArticuloClase1Sub> processCountAlmArticuloClase1SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            // Counts Clase1 subclasses for the parent id passed as clase, matching text and active
            // flag.
            BusinessReadResult<AlmArticuloClase1Sub> result;
            try
            {
                int count = countAlmArticuloClase1SubByFiltroAndEstado(searchText, clase, activo);
                result = new BusinessReadResult<AlmArticuloClase1Sub>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1Sub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subclasificaciones de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw count for the parent, text and flag.
        /// </summary>
        public int countAlmArticuloClase1SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                ArticulosClase1SubDataBaseContainer container = new ArticulosClase1SubDataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, clase, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for Clase1 subclasses.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1Sub> processReadAlmArticuloClase1SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmArticuloClase1Sub> result;
            try
            {
                BusinessContainer<AlmArticuloClase1Sub> almArticuloClase1SubContainer = readAlmArticuloClase1SubPagination(searchText, clase, activo, begin, end);
                result = new BusinessReadResult<AlmArticuloClase1Sub>();
                result.Count = almArticuloClase1SubContainer.Count;
                foreach (AlmArticuloClase1Sub almArticuloClase1Sub in almArticuloClase1SubContainer)
                    result.Objects.Add(almArticuloClase1Sub);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1Sub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subclasificaciones de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads one page of subclasses for one parent id, filtered by text and active flag.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1Sub> readAlmArticuloClase1SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                ArticulosClase1SubDataBaseContainer container = new ArticulosClase1SubDataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, clase, activo, begin, end);
                BusinessContainer<AlmArticuloClase1Sub> result = new BusinessContainer<AlmArticuloClase1Sub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1SubDataBase articulosClase1SubDataBase = (ArticulosClase1SubDataBase)enumerator.Current;
                    AlmArticuloClase1Sub almArticuloClase1Sub = objectDataBaseToObject(articulosClase1SubDataBase);
                    result.Add(almArticuloClase1Sub);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Keyed by the pair of class id and subclass id. isValidAlmArticulo calls this only when
        /// both are above 0, after checking the parent alone.
        /// </summary>
        public bool existsAlmArticuloClase1Sub(long idArticuloClase1, long idArticuloClase1Sub)
        {
            try
            {
                ArticulosClase1SubDataBase articulosClase1SubDataBase = new ArticulosClase1SubDataBase(dataBaseAccess);
                articulosClase1SubDataBase.setIdArticuloClase1(idArticuloClase1);
                articulosClase1SubDataBase.setIdArticuloClase1Sub(idArticuloClase1Sub);
                return articulosClase1SubDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing pair gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmArticuloClase1Sub> processReadAlmArticuloClase1Sub(long idArticuloClase1, long idArticuloClase1Sub)
        {
            BusinessReadResult<AlmArticuloClase1Sub> result;
            try
            {
                AlmArticuloClase1Sub almArticuloClase1Sub = readAlmArticuloClase1Sub(idArticuloClase1, idArticuloClase1Sub);
                result = new BusinessReadResult<AlmArticuloClase1Sub>();
                if (almArticuloClase1Sub != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almArticuloClase1Sub);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmArticuloClase1Sub>.GetBusinessReadResult(commonAttributes.Translator.Translate("La subclasificación del articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the mapped subclass or null when the key pair has no row.
        /// </summary>
        public AlmArticuloClase1Sub readAlmArticuloClase1Sub(long idArticuloClase1, long idArticuloClase1Sub)
        {
            try
            {
                ArticulosClase1SubDataBase articulosClase1SubDataBase = new ArticulosClase1SubDataBase(dataBaseAccess);
                articulosClase1SubDataBase.setIdArticuloClase1(idArticuloClase1);
                articulosClase1SubDataBase.setIdArticuloClase1Sub(idArticuloClase1Sub);
                if (!articulosClase1SubDataBase.read()) return null;
                return objectDataBaseToObject(articulosClase1SubDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts subclasses by text across all parent classes.
        /// </summary>
        public int countAlmArticuloClase1SubByFilter(string searchText)
        {
            try
            {
                ArticulosClase1SubDataBaseContainer container = new ArticulosClase1SubDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text across all parents; pairs with countAlmArticuloClase1SubByFilter.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1Sub> readAlmArticuloClase1SubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ArticulosClase1SubDataBaseContainer container = new ArticulosClase1SubDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmArticuloClase1Sub> result = new BusinessContainer<AlmArticuloClase1Sub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1SubDataBase articulosClase1SubDataBase = (ArticulosClase1SubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosClase1SubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the subclass addressed by both key parts after checking its own rules.
        /// </summary>
        public void updateAlmArticuloClase1Sub(AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            if (isValidAlmArticuloClase1Sub(almArticuloClase1Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosClase1SubDataBase articulosClase1SubDataBase = objectToObjectDataBase(almArticuloClase1Sub);
                    articulosClase1SubDataBase.update();
                    getInstance().commitTransaction();
                    almArticuloClase1Sub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloClase1Sub.GetBrokenRules());
        }

        /// <summary>
        /// Inserts with both key parts from the object; this method does not check that the parent
        /// exists.
        /// </summary>
        public void writeAlmArticuloClase1Sub(AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            if (isValidAlmArticuloClase1Sub(almArticuloClase1Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ArticulosClase1SubDataBase articulosClase1SubDataBase = objectToObjectDataBase(almArticuloClase1Sub);
                    articulosClase1SubDataBase.write();
                    getInstance().commitTransaction();
                    almArticuloClase1Sub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almArticuloClase1Sub.GetBrokenRules());
        }

        /// <summary>
        /// Clears stale external errors, then defers to the subclass's own rules.
        /// </summary>
        private bool isValidAlmArticuloClase1Sub(AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            almArticuloClase1Sub.CleanExternalErrors();
            return almArticuloClase1Sub.IsValid();
        }

        /// <summary>
        /// Removes only the subclass row keyed by both ids.
        /// </summary>
        public void deleteAlmArticuloClase1Sub(long idArticuloClase1, long idArticuloClase1Sub)
        {
            try
            {
                getInstance().beginTransaction();
                ArticulosClase1SubDataBase articulosClase1SubDataBase = new ArticulosClase1SubDataBase(dataBaseAccess);
                articulosClase1SubDataBase.setIdArticuloClase1(idArticuloClase1);
                articulosClase1SubDataBase.setIdArticuloClase1Sub(idArticuloClase1Sub);
                articulosClase1SubDataBase.delete();
                getInstance().commitTransaction();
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
        /// Marks the object deleted after the delete by both key parts succeeds.
        /// </summary>
        public void deleteAlmArticuloClase1Sub(AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            deleteAlmArticuloClase1Sub(almArticuloClase1Sub.IdArticuloClase1, almArticuloClase1Sub.IdArticuloClase1Sub);
            almArticuloClase1Sub.setDeleted();
        }

        /// <summary>
        /// Search by description with a row limit, not restricted to one parent.
        /// </summary>
        public BusinessContainer<AlmArticuloClase1Sub> readAlmArticuloClase1Sub(string searchText, int rows)
        {
            try
            {
                ArticulosClase1SubDataBaseContainer container = new ArticulosClase1SubDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmArticuloClase1Sub> result = new BusinessContainer<AlmArticuloClase1Sub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ArticulosClase1SubDataBase articulosClase1SubDataBase = (ArticulosClase1SubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(articulosClase1SubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Copies both key parts and maps Activo from "S".
        /// </summary>
        private AlmArticuloClase1Sub objectDataBaseToObject(ArticulosClase1SubDataBase articulosClase1SubDataBase)
        {
            AlmArticuloClase1Sub almArticuloClase1Sub = new AlmArticuloClase1Sub();
            almArticuloClase1Sub.IdArticuloClase1 = articulosClase1SubDataBase.getIdArticuloClase1();
            almArticuloClase1Sub.IdArticuloClase1Sub = articulosClase1SubDataBase.getIdArticuloClase1Sub();
            almArticuloClase1Sub.Nombre = articulosClase1SubDataBase.getNombre();
            almArticuloClase1Sub.Activo = (articulosClase1SubDataBase.getActivo() == "S");
            almArticuloClase1Sub.PersistenceState = PersistenceStateEnum.Unchanged;
            return almArticuloClase1Sub;
        }

        /// <summary>
        /// Both key parts go into the row so update and delete address the same composite key.
        /// </summary>
        private ArticulosClase1SubDataBase objectToObjectDataBase(AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            ArticulosClase1SubDataBase articulosClase1SubDataBase = new ArticulosClase1SubDataBase(dataBaseAccess);
            articulosClase1SubDataBase.setIdArticuloClase1(almArticuloClase1Sub.IdArticuloClase1);
            articulosClase1SubDataBase.setIdArticuloClase1Sub(almArticuloClase1Sub.IdArticuloClase1Sub);
            articulosClase1SubDataBase.setNombre(almArticuloClase1Sub.Nombre);
            articulosClase1SubDataBase.setActivo(almArticuloClase1Sub.Activo ? "S" : "N");
            return articulosClase1SubDataBase;
        }

        /*** ClasesGenerales ***/

        public BusinessReadResult<AlmClaseGeneral> processCountAlmClaseGeneralByFiltroAndEstado(string searchText, bool activo)
        {
            // Counts general classes by text and active flag. Count is the total to pair with the
            // paged read.
            BusinessReadResult<AlmClaseGeneral> result;
            try
            {
                int count = countAlmClaseGeneralByFiltroAndEstado(searchText, activo);
                result = new BusinessReadResult<AlmClaseGeneral>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneral>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las clases de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw count, rethrowing failures as OrathorException.
        /// </summary>
        public int countAlmClaseGeneralByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                ClaseGeneralDataBaseContainer container = new ClaseGeneralDataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for general classes.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneral> processReadAlmClaseGeneralPagination(string searchText, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmClaseGeneral> result;
            try
            {
                BusinessContainer<AlmClaseGeneral> almClaseGeneralContainer = readAlmClaseGeneralPagination(searchText, activo, begin, end);
                result = new BusinessReadResult<AlmClaseGeneral>();
                result.Count = almClaseGeneralContainer.Count;
                foreach (AlmClaseGeneral almClaseGeneral in almClaseGeneralContainer)
                    result.Objects.Add(almClaseGeneral);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneral>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las clases de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads one page of general classes; rows are only mapped.
        /// </summary>
        public BusinessContainer<AlmClaseGeneral> readAlmClaseGeneralPagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                ClaseGeneralDataBaseContainer container = new ClaseGeneralDataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<AlmClaseGeneral> result = new BusinessContainer<AlmClaseGeneral>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralDataBase claseGeneralDataBase = (ClaseGeneralDataBase)enumerator.Current;
                    AlmClaseGeneral almClaseGeneral = objectDataBaseToObject(claseGeneralDataBase);
                    result.Add(almClaseGeneral);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// isValidAlmArticulo calls this for the item's general class id when it is above 0.
        /// </summary>
        public bool existsAlmClaseGeneral(long idClaseGeneral)
        {
            try
            {
                ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
                claseGeneralDataBase.setIdClaseGeneral(idClaseGeneral);
                return claseGeneralDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing class gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneral> processReadAlmClaseGeneral(long idClaseGeneral)
        {
            BusinessReadResult<AlmClaseGeneral> result;
            try
            {
                AlmClaseGeneral almClaseGeneral = readAlmClaseGeneral(idClaseGeneral);
                result = new BusinessReadResult<AlmClaseGeneral>();
                if (almClaseGeneral != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almClaseGeneral);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneral>.GetBusinessReadResult(commonAttributes.Translator.Translate("La clase de articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// readDescripcionAsociados calls this for each item it decorates to fill ClaseGeneralNom.
        /// </summary>
        public AlmClaseGeneral readAlmClaseGeneral(long idClaseGeneral)
        {
            try
            {
                ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
                claseGeneralDataBase.setIdClaseGeneral(idClaseGeneral);
                if (!claseGeneralDataBase.read()) return null;
                return objectDataBaseToObject(claseGeneralDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Wrapper for the code-and-name lookup of a general class.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneral> processReadAlmClaseGeneralByCodDesc(string codigo, string descripcion)
        {
            BusinessReadResult<AlmClaseGeneral> result;
            try
            {
                AlmClaseGeneral almClaseGeneral = readAlmClaseGeneralByCodDesc(codigo, descripcion);
                result = new BusinessReadResult<AlmClaseGeneral>();
                if (almClaseGeneral != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almClaseGeneral);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneral>.GetBusinessReadResult(commonAttributes.Translator.Translate("La clase de artículo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// The code is parsed as a long into the class id, so non-numeric text throws before any
        /// query. The name is set as well.
        /// </summary>
        public AlmClaseGeneral readAlmClaseGeneralByCodDesc(string codigo, string descripcion)
        {
            try
            {
                ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
                claseGeneralDataBase.setIdClaseGeneral(long.Parse(codigo));
                claseGeneralDataBase.setNombre(descripcion);
                if (!claseGeneralDataBase.readByCodeDesc()) return null;
                return objectDataBaseToObject(claseGeneralDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Counts general classes by text without the active filter.
        /// </summary>
        public int countAlmClaseGeneralByFilter(string searchText)
        {
            try
            {
                ClaseGeneralDataBaseContainer container = new ClaseGeneralDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text alone; pairs with countAlmClaseGeneralByFilter.
        /// </summary>
        public BusinessContainer<AlmClaseGeneral> readAlmClaseGeneralByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ClaseGeneralDataBaseContainer container = new ClaseGeneralDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmClaseGeneral> result = new BusinessContainer<AlmClaseGeneral>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralDataBase claseGeneralDataBase = (ClaseGeneralDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(claseGeneralDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the general class after checking only its own rules.
        /// </summary>
        public void updateAlmClaseGeneral(AlmClaseGeneral almClaseGeneral)
        {
            if (isValidAlmClaseGeneral(almClaseGeneral))
            {
                try
                {
                    getInstance().beginTransaction();
                    ClaseGeneralDataBase claseGeneralDataBase = objectToObjectDataBase(almClaseGeneral);
                    claseGeneralDataBase.update();
                    getInstance().commitTransaction();
                    almClaseGeneral.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almClaseGeneral.GetBrokenRules());
        }

        /// <summary>
        /// Inserts with the id the object already holds.
        /// </summary>
        public void writeAlmClaseGeneral(AlmClaseGeneral almClaseGeneral)
        {
            if (isValidAlmClaseGeneral(almClaseGeneral))
            {
                try
                {
                    getInstance().beginTransaction();
                    ClaseGeneralDataBase claseGeneralDataBase = objectToObjectDataBase(almClaseGeneral);
                    claseGeneralDataBase.write();
                    getInstance().commitTransaction();
                    almClaseGeneral.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almClaseGeneral.GetBrokenRules());
        }

        /// <summary>
        /// Old external errors are cleared so IsValid reflects the current object only.
        /// </summary>
        private bool isValidAlmClaseGeneral(AlmClaseGeneral almClaseGeneral)
        {
            almClaseGeneral.CleanExternalErrors();
            return almClaseGeneral.IsValid();
        }

        /// <summary>
        /// Removes only the general class row; subclasses and items holding this id are left as
        /// they are.
        /// </summary>
        public void deleteAlmClaseGeneral(long idClaseGeneral)
        {
            try
            {
                getInstance().beginTransaction();
                ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
                claseGeneralDataBase.setIdClaseGeneral(idClaseGeneral);
                claseGeneralDataBase.delete();
                getInstance().commitTransaction();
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
        /// Marks the object deleted only after the delete by IdClaseGeneral returns.
        /// </summary>
        public void deleteAlmClaseGeneral(AlmClaseGeneral almClaseGeneral)
        {
            deleteAlmClaseGeneral(almClaseGeneral.IdClaseGeneral);
            almClaseGeneral.setDeleted();
        }

        /// <summary>
        /// Search by description with a row limit passed to readByDesc.
        /// </summary>
        public BusinessContainer<AlmClaseGeneral> readAlmClaseGeneral(string searchText, int rows)
        {
            try
            {
                ClaseGeneralDataBaseContainer container = new ClaseGeneralDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmClaseGeneral> result = new BusinessContainer<AlmClaseGeneral>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralDataBase claseGeneralDataBase = (ClaseGeneralDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(claseGeneralDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Activo is true only for "S".
        /// </summary>
        private AlmClaseGeneral objectDataBaseToObject(ClaseGeneralDataBase claseGeneralDataBase)
        {
            AlmClaseGeneral almClaseGeneral = new AlmClaseGeneral();
            almClaseGeneral.IdClaseGeneral = claseGeneralDataBase.getIdClaseGeneral();
            almClaseGeneral.Nombre = claseGeneralDataBase.getNombre();
            almClaseGeneral.Activo = (claseGeneralDataBase.getActivo() == "S");
            almClaseGeneral.PersistenceState = PersistenceStateEnum.Unchanged;
            return almClaseGeneral;
        }

        /// <summary>
        /// Activo is written as "S" or "N".
        /// </summary>
        private ClaseGeneralDataBase objectToObjectDataBase(AlmClaseGeneral almClaseGeneral)
        {
            ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
            claseGeneralDataBase.setIdClaseGeneral(almClaseGeneral.IdClaseGeneral);
            claseGeneralDataBase.setNombre(almClaseGeneral.Nombre);
            claseGeneralDataBase.setActivo(almClaseGeneral.Activo ? "S" : "N");
            return claseGeneralDataBase;
        }


        /*** ClasesGeneralesSubs ***/

        public BusinessReadResult<AlmClaseGeneralSub> processCountAlmClaseGeneralSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            // Counts general subclasses for the parent id passed as clase, matching text and
            // active flag.
            BusinessReadResult<AlmClaseGeneralSub> result;
            try
            {
                int count = countAlmClaseGeneralSubByFiltroAndEstado(searchText, clase, activo);
                result = new BusinessReadResult<AlmClaseGeneralSub>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneralSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subclases de artículos no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw count for the parent, text and flag.
        /// </summary>
        public int countAlmClaseGeneralSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                ClaseGeneralSubDataBaseContainer container = new ClaseGeneralSubDataBaseContainer(dataBaseAccess);
                return container.countByFiltroAndEstado(searchText, clase, activo);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page wrapper for general subclasses.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneralSub> processReadAlmClaseGeneralSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            BusinessReadResult<AlmClaseGeneralSub> result;
            try
            {
                BusinessContainer<AlmClaseGeneralSub> almClaseGeneralSubContainer = readAlmClaseGeneralSubPagination(searchText, clase, activo, begin, end);
                result = new BusinessReadResult<AlmClaseGeneralSub>();
                result.Count = almClaseGeneralSubContainer.Count;
                foreach (AlmClaseGeneralSub almClaseGeneralSub in almClaseGeneralSubContainer)
                    result.Objects.Add(almClaseGeneralSub);
                result.IsSuccess = true;
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneralSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las subclases de artículos no pudieron leerse, ocurrió un error interno"), 
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// Reads one page of general subclasses for one parent id.
        /// </summary>
        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                ClaseGeneralSubDataBaseContainer container = new ClaseGeneralSubDataBaseContainer(dataBaseAccess);
                container.readByFiltroAndEstadoPagination(searchText, clase, activo, begin, end);
                BusinessContainer<AlmClaseGeneralSub> result = new BusinessContainer<AlmClaseGeneralSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralSubDataBase claseGeneralSubDataBase = (ClaseGeneralSubDataBase)enumerator.Current;
                    AlmClaseGeneralSub almClaseGeneralSub = objectDataBaseToObject(claseGeneralSubDataBase);
                    result.Add(almClaseGeneralSub);
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Keyed by the pair of general class id and subclass id. isValidAlmArticulo calls this
        /// only when both are above 0.
        /// </summary>
        public bool existsAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            try
            {
                ClaseGeneralSubDataBase claseGeneralSubDataBase = new ClaseGeneralSubDataBase(dataBaseAccess);
                claseGeneralSubDataBase.setIdClaseGeneral(idClaseGeneral);
                claseGeneralSubDataBase.setIdClaseGeneralSub(idClaseGeneralSub);
                return claseGeneralSubDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A missing pair gives an empty result without IsSuccess set to true here.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneralSub> processReadAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            BusinessReadResult<AlmClaseGeneralSub> result;
            try
            {
                AlmClaseGeneralSub almClaseGeneralSub = readAlmClaseGeneralSub(idClaseGeneral, idClaseGeneralSub);
                result = new BusinessReadResult<AlmClaseGeneralSub>();
                if (almClaseGeneralSub != null)
                {
                    result.Count = 1;
                    result.Objects.Add(almClaseGeneralSub);
                    result.IsSuccess = true;
                }
            }
            catch (Exception e)
            {
                result = BusinessResultHelper<AlmClaseGeneralSub>.GetBusinessReadResult(commonAttributes.Translator.Translate("La subclase del articulo no se pudo leer, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
            return result;
        }

        /// <summary>
        /// readDescripcionAsociados calls this with an item's two general class ids to fill
        /// ClaseGeneralSubNom; it returns null when the pair has no row.
        /// </summary>
        public AlmClaseGeneralSub readAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            try
            {
                ClaseGeneralSubDataBase claseGeneralSubDataBase = new ClaseGeneralSubDataBase(dataBaseAccess);
                claseGeneralSubDataBase.setIdClaseGeneral(idClaseGeneral);
                claseGeneralSubDataBase.setIdClaseGeneralSub(idClaseGeneralSub);
                if (!claseGeneralSubDataBase.read()) return null;
                return objectDataBaseToObject(claseGeneralSubDataBase);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts general subclasses by text across all parents.
        /// </summary>
        public int countAlmClaseGeneralSubByFilter(string searchText)
        {
            try
            {
                ClaseGeneralSubDataBaseContainer container = new ClaseGeneralSubDataBaseContainer(dataBaseAccess);
                return container.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Page read by text across all parents; pairs with countAlmClaseGeneralSubByFilter.
        /// </summary>
        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                ClaseGeneralSubDataBaseContainer container = new ClaseGeneralSubDataBaseContainer(dataBaseAccess);
                container.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<AlmClaseGeneralSub> result = new BusinessContainer<AlmClaseGeneralSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralSubDataBase claseGeneralSubDataBase = (ClaseGeneralSubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(claseGeneralSubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates the subclass addressed by both key parts after checking its own rules.
        /// </summary>
        public void updateAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            if (isValidAlmClaseGeneralSub(almClaseGeneralSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ClaseGeneralSubDataBase claseGeneralSubDataBase = objectToObjectDataBase(almClaseGeneralSub);
                    claseGeneralSubDataBase.update();
                    getInstance().commitTransaction();
                    almClaseGeneralSub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almClaseGeneralSub.GetBrokenRules());
        }

        /// <summary>
        /// Inserts with both key parts from the object; this method does not check the parent
        /// class.
        /// </summary>
        public void writeAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            if (isValidAlmClaseGeneralSub(almClaseGeneralSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    ClaseGeneralSubDataBase claseGeneralSubDataBase = objectToObjectDataBase(almClaseGeneralSub);
                    claseGeneralSubDataBase.write();
                    getInstance().commitTransaction();
                    almClaseGeneralSub.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(almClaseGeneralSub.GetBrokenRules());
        }

        /// <summary>
        /// Clears stale external errors before the subclass's own rules decide.
        /// </summary>
        private bool isValidAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            almClaseGeneralSub.CleanExternalErrors();
            return almClaseGeneralSub.IsValid();
        }

        /// <summary>
        /// Removes only the general subclass row keyed by both ids.
        /// </summary>
        public void deleteAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            try
            {
                getInstance().beginTransaction();
                ClaseGeneralSubDataBase claseGeneralSubDataBase = new ClaseGeneralSubDataBase(dataBaseAccess);
                claseGeneralSubDataBase.setIdClaseGeneral(idClaseGeneral);
                claseGeneralSubDataBase.setIdClaseGeneralSub(idClaseGeneralSub);
                claseGeneralSubDataBase.delete();
                getInstance().commitTransaction();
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
        /// Marks the object deleted after the delete by both key parts returns.
        /// </summary>
        public void deleteAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            deleteAlmClaseGeneralSub(almClaseGeneralSub.IdClaseGeneral, almClaseGeneralSub.IdClaseGeneralSub);
            almClaseGeneralSub.setDeleted();
        }

        /// <summary>
        /// Search by description with a row limit, across all parents.
        /// </summary>
        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSub(string searchText, int rows)
        {
            try
            {
                ClaseGeneralSubDataBaseContainer container = new ClaseGeneralSubDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<AlmClaseGeneralSub> result = new BusinessContainer<AlmClaseGeneralSub>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ClaseGeneralSubDataBase claseGeneralSubDataBase = (ClaseGeneralSubDataBase)enumerator.Current;
                    result.Add(objectDataBaseToObject(claseGeneralSubDataBase));
                }
                return result;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Copies both key parts and maps Activo from "S".
        /// </summary>
        private AlmClaseGeneralSub objectDataBaseToObject(ClaseGeneralSubDataBase claseGeneralSubDataBase)
        {
            AlmClaseGeneralSub almClaseGeneralSub = new AlmClaseGeneralSub();
            almClaseGeneralSub.IdClaseGeneral = claseGeneralSubDataBase.getIdClaseGeneral();
            almClaseGeneralSub.IdClaseGeneralSub = claseGeneralSubDataBase.getIdClaseGeneralSub();
            almClaseGeneralSub.Nombre = claseGeneralSubDataBase.getNombre();
            almClaseGeneralSub.Activo = (claseGeneralSubDataBase.getActivo() == "S");
            almClaseGeneralSub.PersistenceState = PersistenceStateEnum.Unchanged;
            return almClaseGeneralSub;
        }

        /// <summary>
        /// Both key parts go into the row so update and delete address the same composite key.
        /// </summary>
        private ClaseGeneralSubDataBase objectToObjectDataBase(AlmClaseGeneralSub almClaseGeneralSub)
        {
            ClaseGeneralSubDataBase claseGeneralSubDataBase = new ClaseGeneralSubDataBase(dataBaseAccess);
            claseGeneralSubDataBase.setIdClaseGeneral(almClaseGeneralSub.IdClaseGeneral);
            claseGeneralSubDataBase.setIdClaseGeneralSub(almClaseGeneralSub.IdClaseGeneralSub);
            claseGeneralSubDataBase.setNombre(almClaseGeneralSub.Nombre);
            claseGeneralSubDataBase.setActivo(almClaseGeneralSub.Activo ? "S" : "N");
            return claseGeneralSubDataBase;
        }
    }
}
