/*
 * Maps rows for products, editions, prices, functions and function videos to business objects and
 * back, using persistence classes built over the inherited dataBaseAccess. Each public method
 * makes a fresh persistence object or container, sets its key fields and calls exists, read,
 * write, update, delete or a named query. Each row is converted by the objectDataBaseToObject
 * overload that matches its type, and saves go the other way through objectToObjectDataBase.
 * Updates, writes and deletes run between beginTransaction and commitTransaction on getInstance()
 * and roll back on any exception. Database failures reach callers as OrathorException, with the
 * original kept as the inner exception, and boolean flags are stored in rows as "S" or "N".
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Xml.XPath;
using System.Data.Common;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.WebVentas;
using VelvoRia.Core.WebVentas;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Keeps no fields of its own, so no state is shared between calls. Every persistence object is
    /// built on the dataBaseAccess inherited from BaseController, and transactions go through the
    /// object returned by the inherited getInstance().
    /// </summary>
    internal class SusProductosController : BaseController
    {
        /// <summary>
        /// Hands both arguments to BaseController unchanged; nothing else is set up, so every
        /// method can be called straight after construction.
        /// </summary>
        public SusProductosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

      
        // -------------------------
        // Receptor: SusProductos
        // -------------------------

        public bool existsSusProducto(String productoCodigo)
        {
            // Only the product code is set before exists(), so the answer depends on that key
            // alone. The other product fields are never filled for this check.
            try
            {
                ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                productosDataBase.setProductoCodigo(productoCodigo);

                // exists() gives the result directly, without loading the row into business
                // objects.
                return productosDataBase.exists();
            }
            catch (PersistenceException e)
            {
                // The persistence error is rewrapped with its own message and kept as the inner
                // exception, so callers handle a single exception type while the original cause
                // stays reachable.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                // Any other failure is wrapped in the same way. Callers of this controller's
                // database methods therefore need to catch only OrathorException, and the
                // PersistenceException clause above gives the same result.
                throw new OrathorException(e.Message, e);
            }
        }
        


      
        /// <summary>
        /// Returns null instead of throwing when no product has the code, so callers must check for
        /// null before using the result.
        /// </summary>
        public SusProducto readSusProducto(String productoCodigo)
        {
            try
            {
                ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                productosDataBase.setProductoCodigo(productoCodigo);

                // A true result from read() means the persistence object now holds the row's
                // fields, and only then are they converted.
                if(!productosDataBase.read())
                    return null;
                else
                    return objectDataBaseToObject(productosDataBase);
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
        /// Returns the total number of products that match searchText. It pairs with
        /// readSusProductoByFilterPagination, which returns one slice of the same filter, so a
        /// pager can show "page x of y".
        /// </summary>
        public int countSusProductoByFilter(String searchText)
        {
            try
            {
                ProductosDataBaseContainer productosDataBaseContainer = new ProductosDataBaseContainer(dataBaseAccess);
                
                // No read is run first; countByFilter does its own query on a fresh container.
                return productosDataBaseContainer.countByFilter(searchText);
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
        /// begin and end are passed on unchanged, so whether they are inclusive, zero-based or a
        /// count is decided by readByFilterAndPagination. Pass the same searchText as to
        /// countSusProductoByFilter so the page and the total agree.
        /// </summary>
        public BusinessContainer<SusProducto> readSusProductoByFilterPagination(String searchText, int begin, int end)
        {
            try
            {
                ProductosDataBaseContainer productosDataBaseContainer = new ProductosDataBaseContainer(dataBaseAccess);
                productosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                
                BusinessContainer<SusProducto> susProductos = new BusinessContainer<SusProducto>();
                // Rows are converted in the order the container gives them. When nothing matches,
                // an empty BusinessContainer is returned, never null.
                foreach (ProductosDataBase productosDataBase in productosDataBaseContainer)
                {
                    susProductos.Add(objectDataBaseToObject(productosDataBase));
                }
                
                return susProductos;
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
        /// Validation runs before the try block, so an invalid object never opens a transaction and
        /// no rollback is needed on that path.
        /// </summary>
        public void updateSusProducto(SusProducto susProducto)
        {
          
            
            if (isValidSusProducto(susProducto))
            {
                try
                {
                    // From here on every path ends either in commitTransaction or, inside a catch,
                    // in rollbackTransaction, so the transaction on the shared instance is never
                    // left open.
                    this.getInstance().beginTransaction();

                    // Builds a new persistence object from the business object's current values
                    // instead of reusing one that was read, so every mapped field is sent to
                    // update(), changed or not.
                    ProductosDataBase productosDataBase = objectToObjectDataBase(susProducto);
                    productosDataBase.update();

                    this.getInstance().commitTransaction();
                    // The object is marked Unmodified only after the commit succeeds. If update()
                    // or the commit throws, its state stays as it was and the rollback below runs.
                    susProducto.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    // Rolls back before rethrowing so that a failed update leaves no partial
                    // change in the transaction.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // Records the error on the object itself, with an empty field name, and throws an
                // OrathorException with no message. The caller must read the object's external
                // errors to see why the save was refused.
                susProducto.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Follows the same flow as updateSusProducto but calls write() instead of update().
        /// Whether that inserts or overwrites is decided by the persistence class.
        /// </summary>
        public void writeSusProducto(SusProducto susProducto)
        {
            
            if (isValidSusProducto(susProducto))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosDataBase productosDataBase = objectToObjectDataBase(susProducto);
                    // Runs inside the transaction opened above, so a failure here rolls back
                    // through the catch clauses.
                    productosDataBase.write();

                    this.getInstance().commitTransaction();
                    susProducto.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProducto.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

      



      

        /// <summary>
        /// Clears external errors before IsValid(), so a message such as "Objeto inválido" left by
        /// an earlier failed save does not build up on later attempts.
        /// </summary>
        private bool isValidSusProducto(SusProducto susProducto)
        {
            susProducto.CleanExternalErrors();
            return susProducto.IsValid();
        }
      
        /// <summary>
        /// Deletes by code alone, inside a transaction. What happens when no row matches is left to
        /// delete(); this method adds no check of its own.
        /// </summary>
        public void deleteSusProducto(String productoCodigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                productosDataBase.setProductoCodigo(productoCodigo);
                // Only the key is set, because delete() needs nothing beyond the product code.
                productosDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteSusProducto(SusProducto susProducto)
        {
            // The object overload reuses the code-based delete, so it gets the same transaction
            // and error wrapping.
            this.deleteSusProducto(susProducto.ProductoCodigo);

            // Runs only if the delete above did not throw, so an object marked deleted always
            // matches a committed delete.
            susProducto.setDeleted();
        }

         

        /// <summary>
        /// Overloads readSusProducto by parameter type. This one returns a list from readByDesc
        /// limited by rows, not a single product by code, so a call with one string argument still
        /// resolves to the single-row read.
        /// </summary>
        public BusinessContainer<SusProducto> readSusProducto(String searchText, int rows)
        {
            try
            {
                ProductosDataBaseContainer productosDataBaseContainer = new ProductosDataBaseContainer(dataBaseAccess);
                productosDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SusProducto> susProductos = new BusinessContainer<SusProducto>();
                foreach (ProductosDataBase productosDataBase in productosDataBaseContainer)
                {
                    susProductos.Add(objectDataBaseToObject(productosDataBase));
                }
                
                return susProductos;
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
        /// Builds a business object from a row that was just loaded and marks it Unmodified because
        /// it matches what is stored.
        /// </summary>
        private SusProducto objectDataBaseToObject(ProductosDataBase productosDataBase)
        {
            SusProducto susProducto = new SusProducto();
            susProducto.ProductoCodigo = productosDataBase.getProductoCodigo();
            susProducto.ProductoNombre = productosDataBase.getProductoNombre();
            // Only the exact string "S" becomes true; "N", null or any other value becomes false.
            susProducto.ProductoActivo = productosDataBase.getProductoActivo() == "S";
            susProducto.PersistenceState = PersistenceStateEnum.Unmodified;
            
            return susProducto;
        }
        
        /// <summary>
        /// Reverse of the conversion above, used by updateSusProducto and writeSusProducto. Its
        /// result is a new persistence object that is not tied to any earlier read.
        /// </summary>
        private ProductosDataBase objectToObjectDataBase(SusProducto susProducto)
        {
            ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
            productosDataBase.setProductoCodigo(susProducto.ProductoCodigo);
            productosDataBase.setProductoNombre(susProducto.ProductoNombre);
            // true is written as "S" and false as "N". A stored value such as "X" therefore reads
            // as false and is saved back as "N" if the product is updated.
            productosDataBase.setProductoActivo(susProducto.ProductoActivo ? "S" : "N");
            
            return productosDataBase;
        }
        
       

        // -------------------------
        // Receptor: SusProductosEdiciones
        // -------------------------

        public bool existsSusProductoEdicion(String productoCodigo, String edicionCodigo)
        {
            try
            {
                // An edition is keyed by product code and edition code together, so the same
                // edition code under two products names two different rows.
                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                productosEdicionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesDataBase.setEdicionCodigo(edicionCodigo);

                return productosEdicionesDataBase.exists();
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
        /// Makes two reads: first the edition by its composite key, then the product by the same
        /// product code to fill ProductoNombre, which the edition row does not carry.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicion(String productoCodigo, String edicionCodigo)
        {
            try
            {
                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                productosEdicionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesDataBase.setEdicionCodigo(edicionCodigo);

                if(!productosEdicionesDataBase.read())
                    return null;
                else
                {
                    // Reuses the edition converter so this result has the same field mapping as
                    // the list reads.
                    SusProductoEdicion susProductoEdicion = objectDataBaseToObject(productosEdicionesDataBase);

                    ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                    productosDataBase.setProductoCodigo(productoCodigo);
                    // If the product row is missing, the edition is still returned and
                    // ProductoNombre keeps whatever value a new SusProductoEdicion holds.
                    if (productosDataBase.read())
                        susProductoEdicion.ProductoNombre = productosDataBase.getProductoNombre();

                    return susProductoEdicion;
                 }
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
        /// No key is set before the query; readActivaDeMenorOrden picks the row by itself. Returns
        /// null when it finds none.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionActivaDeMenorOrden()
        {
            try
            {
                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                if (!productosEdicionesDataBase.readActivaDeMenorOrden())
                {
                    return null;
                }
                else
                {
                    SusProductoEdicion susProductoEdicion = objectDataBaseToObject(productosEdicionesDataBase);

                    ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                    // The product code comes from the edition just loaded, since this method takes
                    // no parameters.
                    productosDataBase.setProductoCodigo(susProductoEdicion.ProductoCodigo);
                    if (productosDataBase.read())
                        susProductoEdicion.ProductoNombre = productosDataBase.getProductoNombre();

                    return susProductoEdicion;
                }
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
        /// Same pattern as readSusProductoEdicionActivaDeMenorOrden, but the row is picked by
        /// readPorDefectoPrueba. The product name is looked up with the code from the edition
        /// found.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionPorDefecto()
        {
            try
            {
                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                if (!productosEdicionesDataBase.readPorDefectoPrueba())
                {
                    return null;
                }
                else
                {
                    SusProductoEdicion susProductoEdicion = objectDataBaseToObject(productosEdicionesDataBase);

                    ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                    productosDataBase.setProductoCodigo(susProductoEdicion.ProductoCodigo);
                    if (productosDataBase.read())
                        susProductoEdicion.ProductoNombre = productosDataBase.getProductoNombre();

                    return susProductoEdicion;
                }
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
        /// Sets the key and both flags, checks with exists(), and only then runs readPorDefecto on
        /// the same persistence object. The product name is then filled using the productoCodigo
        /// parameter.
        /// </summary>
        public SusProductoEdicion readSusProductoEdicionPorDefecto(String productoCodigo, String edicionCodigo, bool edicionActiva, bool edicionDePago)
        {
            try
            {
                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                productosEdicionesDataBase.setProductoCodigo(productoCodigo);
                productosEdicionesDataBase.setEdicionCodigo(edicionCodigo);
                // The flags are turned into "S" or "N" before the lookup. For example,
                // edicionActiva true and edicionDePago false give "S" and "N".
                productosEdicionesDataBase.setEdicionActiva(edicionActiva ? "S" : "N");
                productosEdicionesDataBase.setEdicionDePago(edicionDePago ? "S" : "N");
                // exists() runs with all four values set. Whether the flags count toward a match
                // depends on exists(), not on this code.
                if (!productosEdicionesDataBase.exists())
                {
                    // When exists() finds no match, the edition code is replaced by an empty
                    // string. readPorDefecto then runs with the product code and the flags, but
                    // not the requested edition code.
                    productosEdicionesDataBase.setEdicionCodigo(string.Empty);
                }

                // readPorDefecto loads into the same object that was just set up, so the values
                // chosen above decide which row comes back; null is returned if none does.
                if (!productosEdicionesDataBase.readPorDefecto())
                {
                    return null;
                }
                else
                {
                    SusProductoEdicion susProductoEdicion = objectDataBaseToObject(productosEdicionesDataBase);

                    ProductosDataBase productosDataBase = new ProductosDataBase(dataBaseAccess);
                    // Uses the parameter and not the loaded edition's product code. The two are
                    // the same only if readPorDefecto keeps the product code that was set.
                    productosDataBase.setProductoCodigo(productoCodigo);
                    if (productosDataBase.read())
                        susProductoEdicion.ProductoNombre = productosDataBase.getProductoNombre();

                    return susProductoEdicion;
                }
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
        /// Edition counterpart of countSusProductoByFilter; pair it with
        /// readSusProductoEdicionByFilterPagination using the same searchText.
        /// </summary>
        public int countSusProductoEdicionByFilter(String searchText)
        {
            try
            {
                ProductosEdicionesDataBaseContainer productosEdicionesDataBaseContainer = new ProductosEdicionesDataBaseContainer(dataBaseAccess);
                
                return productosEdicionesDataBaseContainer.countByFilter(searchText);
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
        
        public BusinessContainer<SusProductoEdicion> readSusProductoEdicionByFilterPagination(String searchText, int begin, int end)
        {
            try
            {
                ProductosEdicionesDataBaseContainer productosEdicionesDataBaseContainer = new ProductosEdicionesDataBaseContainer(dataBaseAccess);
                // Unlike the single-edition reads, list reads do not look up the product name, so
                // ProductoNombre is left unfilled in these results.
                productosEdicionesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                
                BusinessContainer<SusProductoEdicion> susProductosEdiciones = new BusinessContainer<SusProductoEdicion>();
                foreach (ProductosEdicionesDataBase productosEdicionesDataBase in productosEdicionesDataBaseContainer)
                {
                    susProductosEdiciones.Add(objectDataBaseToObject(productosEdicionesDataBase));
                }
                
                return susProductosEdiciones;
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
        /// Same validate, transaction, update and mark-Unmodified flow as updateSusProducto,
        /// applied to an edition row keyed by product and edition code.
        /// </summary>
        public void updateSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
          
            
            if (isValidSusProductoEdicion(susProductoEdicion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesDataBase productosEdicionesDataBase = objectToObjectDataBase(susProductoEdicion);
                    // Every mapped edition field, including the numeric trial and grace values, is
                    // sent to update(), not just the fields that changed.
                    productosEdicionesDataBase.update();

                    this.getInstance().commitTransaction();
                    susProductoEdicion.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicion.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write counterpart of updateSusProductoEdicion; only the final persistence call differs.
        /// </summary>
        public void writeSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
            
            if (isValidSusProductoEdicion(susProductoEdicion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesDataBase productosEdicionesDataBase = objectToObjectDataBase(susProductoEdicion);
                    productosEdicionesDataBase.write();

                    this.getInstance().commitTransaction();
                    susProductoEdicion.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicion.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

      



      

        /// <summary>
        /// Clears stale external errors before validating, in the same way as isValidSusProducto.
        /// </summary>
        private bool isValidSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
            susProductoEdicion.CleanExternalErrors();
            return susProductoEdicion.IsValid();
        }
      
        /// <summary>
        /// Deletes the edition by its composite key inside a transaction. Prices or functions that
        /// use the same codes are not touched by this method.
        /// </summary>
        public void deleteSusProductoEdicion(String productoCodigo, String edicionCodigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
                productosEdicionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesDataBase.setEdicionCodigo(edicionCodigo);
                productosEdicionesDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteSusProductoEdicion(SusProductoEdicion susProductoEdicion)
        {
            // Takes both key parts from the object, so its ProductoCodigo and EdicionCodigo must
            // be set for the right row to be deleted.
            this.deleteSusProductoEdicion(susProductoEdicion.ProductoCodigo, susProductoEdicion.EdicionCodigo);

            susProductoEdicion.setDeleted();
        }

       

        /// <summary>
        /// Edition list limited by rows through readByDesc. Like the paged read, it leaves
        /// ProductoNombre unfilled.
        /// </summary>
        public BusinessContainer<SusProductoEdicion> readSusProductoEdicion(String searchText, int rows)
        {
            try
            {
                ProductosEdicionesDataBaseContainer productosEdicionesDataBaseContainer = new ProductosEdicionesDataBaseContainer(dataBaseAccess);
                productosEdicionesDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SusProductoEdicion> susProductosEdiciones = new BusinessContainer<SusProductoEdicion>();
                foreach (ProductosEdicionesDataBase productosEdicionesDataBase in productosEdicionesDataBaseContainer)
                {
                    susProductosEdiciones.Add(objectDataBaseToObject(productosEdicionesDataBase));
                }
                
                return susProductosEdiciones;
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
        /// Lee una relación de las ediciones activas de todos los productos activos
        /// </summary>
        /// <returns></returns>
        public BusinessContainer<SusProductoEdicion> readSusProductoEdicionesActivas()
        {
            try
            {
                // Active products are loaded once, before the editions, so each product name can
                // be found in memory instead of by a separate read for each edition.
                ProductosDataBaseContainer productosDataBaseContainer = new ProductosDataBaseContainer(dataBaseAccess);
                productosDataBaseContainer.readProductosActivos();

                ProductosEdicionesDataBaseContainer productosEdicionesDataBaseContainer = new ProductosEdicionesDataBaseContainer(dataBaseAccess);
                // Loads the active editions that are then matched against the products loaded
                // above.
                productosEdicionesDataBaseContainer.readEdicionesActivas();
                
                BusinessContainer<SusProductoEdicion> susProductosEdiciones = new BusinessContainer<SusProductoEdicion>();
                foreach (ProductosEdicionesDataBase productosEdicionesDataBase in productosEdicionesDataBaseContainer)
                {
                    SusProductoEdicion susProductoEdicion = objectDataBaseToObject(productosEdicionesDataBase);
                    // The product list is scanned again for every edition, so
                    // productosDataBaseContainer must allow more than one enumeration. The cost
                    // grows as editions times products; for example, 10 editions and 5 products
                    // take up to 50 comparisons.
                    foreach (ProductosDataBase productosDataBase in productosDataBaseContainer)
                    {
                        // String == compares codes exactly and case-sensitively, so "p1" and "P1"
                        // do not match. The break keeps the first product with that code.
                        if (susProductoEdicion.ProductoCodigo == productosDataBase.getProductoCodigo())
                        {
                            susProductoEdicion.ProductoNombre = productosDataBase.getProductoNombre();
                            break;
                        }
                    }
                    // Every active edition is added, even when its product is not among the loaded
                    // active products; in that case its ProductoNombre is simply left unfilled.
                    susProductosEdiciones.Add(susProductoEdicion);
                }

                return susProductosEdiciones;

              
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
        /// Five flags are turned from "S" into true, and anything else into false. The order,
        /// trial, grace, deletion and maximum-user values are copied as they are, and the object is
        /// marked Unmodified.
        /// </summary>
        private SusProductoEdicion objectDataBaseToObject(ProductosEdicionesDataBase productosEdicionesDataBase)
        {
            SusProductoEdicion susProductoEdicion = new SusProductoEdicion();
            susProductoEdicion.ProductoCodigo = productosEdicionesDataBase.getProductoCodigo();
            susProductoEdicion.EdicionCodigo = productosEdicionesDataBase.getEdicionCodigo();
            susProductoEdicion.EdicionNombre = productosEdicionesDataBase.getEdicionNombre();
            susProductoEdicion.EdicionActiva = productosEdicionesDataBase.getEdicionActiva() == "S";
            susProductoEdicion.EdicionDePago = productosEdicionesDataBase.getEdicionDePago() == "S";
            susProductoEdicion.EdicionOrden = productosEdicionesDataBase.getEdicionOrden();
            susProductoEdicion.EdicionPorDefecto = productosEdicionesDataBase.getEdicionPorDefecto() == "S";
            susProductoEdicion.EdicionPruebaDias = productosEdicionesDataBase.getEdicionPruebaDias();
            susProductoEdicion.EdicionPruebaUsuarios = productosEdicionesDataBase.getEdicionPruebaUsuarios();
            susProductoEdicion.EdicionDiasGracia = productosEdicionesDataBase.getEdicionDiasGracia();
            susProductoEdicion.EdicionDiasBorrado = productosEdicionesDataBase.getEdicionDiasBorrado();
            susProductoEdicion.EdicionDiasBorradoValidado = productosEdicionesDataBase.getEdicionDiasBorradoValidado();
            susProductoEdicion.EdicionConDistribuidor = productosEdicionesDataBase.getEdicionConDistribuidor() == "S";
            susProductoEdicion.EdicionMaximoUsuarios = productosEdicionesDataBase.getEdicionMaximoUsuarios();
            susProductoEdicion.PersistenceState = PersistenceStateEnum.Unmodified;

            return susProductoEdicion;
        }

        /// <summary>
        /// Mirror of the conversion above, used by updateSusProductoEdicion and
        /// writeSusProductoEdicion. Each boolean goes back as "S" or "N", and the numeric fields
        /// are copied unchanged.
        /// </summary>
        private ProductosEdicionesDataBase objectToObjectDataBase(SusProductoEdicion susProductoEdicion)
        {
            ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
            productosEdicionesDataBase.setProductoCodigo(susProductoEdicion.ProductoCodigo);
            productosEdicionesDataBase.setEdicionCodigo(susProductoEdicion.EdicionCodigo);
            productosEdicionesDataBase.setEdicionNombre(susProductoEdicion.EdicionNombre);
            productosEdicionesDataBase.setEdicionActiva(susProductoEdicion.EdicionActiva ? "S" : "N");
            productosEdicionesDataBase.setEdicionDePago(susProductoEdicion.EdicionDePago ? "S" : "N");
            productosEdicionesDataBase.setEdicionOrden(susProductoEdicion.EdicionOrden);
            productosEdicionesDataBase.setEdicionPorDefecto(susProductoEdicion.EdicionPorDefecto ? "S" : "N");
            productosEdicionesDataBase.setEdicionPruebaDias(susProductoEdicion.EdicionPruebaDias);
            productosEdicionesDataBase.setEdicionPruebaUsuarios(susProductoEdicion.EdicionPruebaUsuarios);
            productosEdicionesDataBase.setEdicionDiasGracia(susProductoEdicion.EdicionDiasGracia);
            productosEdicionesDataBase.setEdicionDiasBorrado(susProductoEdicion.EdicionDiasBorrado);
            productosEdicionesDataBase.setEdicionDiasBorradoValidado(susProductoEdicion.EdicionDiasBorradoValidado);
            productosEdicionesDataBase.setEdicionConDistribuidor(susProductoEdicion.EdicionConDistribuidor ? "S" : "N");
            productosEdicionesDataBase.setEdicionMaximoUsuarios(susProductoEdicion.EdicionMaximoUsuarios);
            
            return productosEdicionesDataBase;
        }
        
       
        /// <summary>
        /// A price is keyed by product, edition, period, currency and start date. The same first
        /// four values with another PrecioFechaDesde name a different row.
        /// </summary>
        public bool existsSusProductoEdicionPrecio(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime precioFechaDesde)
        {
            try
            {
                ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
                productosEdicionesPreciosDataBase.setProductoCodigo(productoCodigo);
productosEdicionesPreciosDataBase.setEdicionCodigo(edicionCodigo);
productosEdicionesPreciosDataBase.setPrecioPeriodo(precioPeriodo);
productosEdicionesPreciosDataBase.setPrecioMoneda(precioMoneda);
productosEdicionesPreciosDataBase.setPrecioFechaDesde(precioFechaDesde);

                // All five key parts are set before exists(); a missing one leaves that field at
                // whatever the new persistence object holds.
                return productosEdicionesPreciosDataBase.exists();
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
        /// Reads one price by its full five-part key and returns null when there is none. No
        /// product or edition name is added.
        /// </summary>
        public SusProductoEdicionPrecio readSusProductoEdicionPrecio(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime precioFechaDesde)
        {
            try
            {
                ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
                productosEdicionesPreciosDataBase.setProductoCodigo(productoCodigo);
                productosEdicionesPreciosDataBase.setEdicionCodigo(edicionCodigo);
                productosEdicionesPreciosDataBase.setPrecioPeriodo(precioPeriodo);
                productosEdicionesPreciosDataBase.setPrecioMoneda(precioMoneda);
                productosEdicionesPreciosDataBase.setPrecioFechaDesde(precioFechaDesde);
                if (!productosEdicionesPreciosDataBase.read())
                    return null;
                else
                {
                    SusProductoEdicionPrecio susProductoEdicionPrecio = objectDataBaseToObject(productosEdicionesPreciosDataBase);

                    return susProductoEdicionPrecio;
                }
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
        /// PrecioFechaDesde is not set here. readByDate(date) picks the row for the given date
        /// among the prices sharing the other four key parts.
        /// </summary>
        public SusProductoEdicionPrecio readSusProductoEdicionPrecioByDate(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime date)
        {
            try
            {
                ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
                productosEdicionesPreciosDataBase.setProductoCodigo(productoCodigo);
                productosEdicionesPreciosDataBase.setEdicionCodigo(edicionCodigo);
                productosEdicionesPreciosDataBase.setPrecioPeriodo(precioPeriodo);
                productosEdicionesPreciosDataBase.setPrecioMoneda(precioMoneda);
                // A false result means no price fits that date, and the method returns null
                // instead of throwing.
                if (!productosEdicionesPreciosDataBase.readByDate(date))
                    return null;
                else
                {
                    SusProductoEdicionPrecio susProductoEdicionPrecio = objectDataBaseToObject(productosEdicionesPreciosDataBase);

                    return susProductoEdicionPrecio;
                }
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
        /// Price counterpart of the filter count; pair it with
        /// readSusProductoEdicionPrecioByFilterPagination using the same searchText.
        /// </summary>
        public int countSusProductoEdicionPrecioByFilter(String searchText)
        {
            try
            {
                ProductosEdicionesPreciosDataBaseContainer productosEdicionesPreciosDataBaseContainer = new ProductosEdicionesPreciosDataBaseContainer(dataBaseAccess);
                
                return productosEdicionesPreciosDataBaseContainer.countByFilter(searchText);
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
        
        public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionPrecioByFilterPagination(String searchText, int begin, int end)
        {
            try
            {
                ProductosEdicionesPreciosDataBaseContainer productosEdicionesPreciosDataBaseContainer = new ProductosEdicionesPreciosDataBaseContainer(dataBaseAccess);
                // begin and end go to the container unchanged, as in the other paged reads.
                productosEdicionesPreciosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                
                BusinessContainer<SusProductoEdicionPrecio> susProductosEdicionesPrecios = new BusinessContainer<SusProductoEdicionPrecio>();
                foreach (ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase in productosEdicionesPreciosDataBaseContainer)
                {
                    susProductosEdicionesPrecios.Add(objectDataBaseToObject(productosEdicionesPreciosDataBase));
                }
                
                return susProductosEdicionesPrecios;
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
        /// Same validate, transaction, update and mark-Unmodified flow as for products and
        /// editions, applied to the five-part price key.
        /// </summary>
        public void updateSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
          
            
            if (isValidSusProductoEdicionPrecio(susProductoEdicionPrecio))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = objectToObjectDataBase(susProductoEdicionPrecio);
                    // PrecioFechaDesde is part of the key sent here. Changing it on the object
                    // makes update() aim at a different row instead of moving the existing one.
                    productosEdicionesPreciosDataBase.update();

                    this.getInstance().commitTransaction();
                    susProductoEdicionPrecio.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicionPrecio.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write counterpart of updateSusProductoEdicionPrecio; the final call is write() instead
        /// of update().
        /// </summary>
        public void writeSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
            
            if (isValidSusProductoEdicionPrecio(susProductoEdicionPrecio))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = objectToObjectDataBase(susProductoEdicionPrecio);
                    productosEdicionesPreciosDataBase.write();

                    this.getInstance().commitTransaction();
                    susProductoEdicionPrecio.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicionPrecio.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

      



      

        /// <summary>
        /// Clears stale external errors before running the price object's own IsValid().
        /// </summary>
        private bool isValidSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
            susProductoEdicionPrecio.CleanExternalErrors();
            return susProductoEdicionPrecio.IsValid();
        }
      
        /// <summary>
        /// Deletes one price row by its full key inside a transaction; the start date has to match
        /// the stored one for the intended row to be hit.
        /// </summary>
        public void deleteSusProductoEdicionPrecio(String productoCodigo, String edicionCodigo, String precioPeriodo, String precioMoneda, DateTime precioFechaDesde)
        {
            try
            {
                this.getInstance().beginTransaction();

                ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
                productosEdicionesPreciosDataBase.setProductoCodigo(productoCodigo);
productosEdicionesPreciosDataBase.setEdicionCodigo(edicionCodigo);
productosEdicionesPreciosDataBase.setPrecioPeriodo(precioPeriodo);
productosEdicionesPreciosDataBase.setPrecioMoneda(precioMoneda);
productosEdicionesPreciosDataBase.setPrecioFechaDesde(precioFechaDesde);
                productosEdicionesPreciosDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteSusProductoEdicionPrecio(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
            // Takes all five key parts from the object and marks it deleted only after the delete
            // has committed.
            this.deleteSusProductoEdicionPrecio(susProductoEdicionPrecio.ProductoCodigo, susProductoEdicionPrecio.EdicionCodigo, susProductoEdicionPrecio.PrecioPeriodo, susProductoEdicionPrecio.PrecioMoneda, susProductoEdicionPrecio.PrecioFechaDesde);

            susProductoEdicionPrecio.setDeleted();
        }

       

        public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionPrecio(String searchText, int rows)
        {
            try
            {
                ProductosEdicionesPreciosDataBaseContainer productosEdicionesPreciosDataBaseContainer = new ProductosEdicionesPreciosDataBaseContainer(dataBaseAccess);
                // Price list limited by rows through readByDesc and converted in container order.
                productosEdicionesPreciosDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SusProductoEdicionPrecio> susProductosEdicionesPrecios = new BusinessContainer<SusProductoEdicionPrecio>();
                foreach (ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase in productosEdicionesPreciosDataBaseContainer)
                {
                    susProductosEdicionesPrecios.Add(objectDataBaseToObject(productosEdicionesPreciosDataBase));
                }
                
                return susProductosEdicionesPrecios;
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
        /// Lee una relación de los precios de las ediciones activas
        /// </summary>
        /// <returns></returns>
         public BusinessContainer<SusProductoEdicionPrecio> readSusProductoEdicionesPreciosActivas()
        {
            try
            {
               
                // Unlike readSusProductoEdicionesActivas, no product list is loaded, so the
                // returned prices carry only the fields of the price rows.
                ProductosEdicionesPreciosDataBaseContainer productosEdicionesPreciosDataBaseContainer = new ProductosEdicionesPreciosDataBaseContainer(dataBaseAccess);
                productosEdicionesPreciosDataBaseContainer.readEdicionesPreciosActivas();
                
                BusinessContainer<SusProductoEdicionPrecio> susProductosEdicionesPrecios = new BusinessContainer<SusProductoEdicionPrecio>();
                foreach (ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase in productosEdicionesPreciosDataBaseContainer)
                {
                    susProductosEdicionesPrecios.Add(objectDataBaseToObject(productosEdicionesPreciosDataBase));
                }
                
                return susProductosEdicionesPrecios;             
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
        /// Copies both date limits and both price amounts, with no flag conversion, and marks the
        /// object Unmodified.
        /// </summary>
        private SusProductoEdicionPrecio objectDataBaseToObject(ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase)
        {
            SusProductoEdicionPrecio susProductoEdicionPrecio = new SusProductoEdicionPrecio();
            susProductoEdicionPrecio.ProductoCodigo = productosEdicionesPreciosDataBase.getProductoCodigo();
            susProductoEdicionPrecio.EdicionCodigo = productosEdicionesPreciosDataBase.getEdicionCodigo();
            susProductoEdicionPrecio.PrecioPeriodo = productosEdicionesPreciosDataBase.getPrecioPeriodo();
            susProductoEdicionPrecio.PrecioMoneda = productosEdicionesPreciosDataBase.getPrecioMoneda();
            susProductoEdicionPrecio.PrecioFechaDesde = productosEdicionesPreciosDataBase.getPrecioFechaDesde();
            susProductoEdicionPrecio.PrecioFechaHasta = productosEdicionesPreciosDataBase.getPrecioFechaHasta();
            susProductoEdicionPrecio.Precio = productosEdicionesPreciosDataBase.getPrecio();
            susProductoEdicionPrecio.Precio2 = productosEdicionesPreciosDataBase.getPrecio2();
            susProductoEdicionPrecio.PersistenceState = PersistenceStateEnum.Unmodified;

            return susProductoEdicionPrecio;
        }

        /// <summary>
        /// Mirror of the conversion above. PrecioFechaHasta, Precio and Precio2 are the only fields
        /// outside the key.
        /// </summary>
        private ProductosEdicionesPreciosDataBase objectToObjectDataBase(SusProductoEdicionPrecio susProductoEdicionPrecio)
        {
            ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
            productosEdicionesPreciosDataBase.setProductoCodigo(susProductoEdicionPrecio.ProductoCodigo);
            productosEdicionesPreciosDataBase.setEdicionCodigo(susProductoEdicionPrecio.EdicionCodigo);
            productosEdicionesPreciosDataBase.setPrecioPeriodo(susProductoEdicionPrecio.PrecioPeriodo);
            productosEdicionesPreciosDataBase.setPrecioMoneda(susProductoEdicionPrecio.PrecioMoneda);
            productosEdicionesPreciosDataBase.setPrecioFechaDesde(susProductoEdicionPrecio.PrecioFechaDesde);
            productosEdicionesPreciosDataBase.setPrecioFechaHasta(susProductoEdicionPrecio.PrecioFechaHasta);
            productosEdicionesPreciosDataBase.setPrecio(susProductoEdicionPrecio.Precio);
            productosEdicionesPreciosDataBase.setPrecio2(susProductoEdicionPrecio.Precio2);
            
            return productosEdicionesPreciosDataBase;
        }
        
        // -------------------------
        // Receptor: SusProductosEdicionesFunciones
        // -------------------------

        public bool existsSusProductoEdicionFuncion(String productoCodigo, String edicionCodigo, String funcionCodigo)
        {
            try
            {
                // A function link is keyed by product, edition and function code; all three are
                // set before exists().
                ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = new ProductosEdicionesFuncionesDataBase(dataBaseAccess);
                productosEdicionesFuncionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesFuncionesDataBase.setEdicionCodigo(edicionCodigo);
productosEdicionesFuncionesDataBase.setFuncionCodigo(funcionCodigo);

                return productosEdicionesFuncionesDataBase.exists();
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
        /// Returns null when the link is missing. The row holds only the three codes, so the result
        /// carries nothing else.
        /// </summary>
        public SusProductoEdicionFuncion readSusProductoEdicionFuncion(String productoCodigo, String edicionCodigo, String funcionCodigo)
        {
            try
            {
                ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = new ProductosEdicionesFuncionesDataBase(dataBaseAccess);
                productosEdicionesFuncionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesFuncionesDataBase.setEdicionCodigo(edicionCodigo);
productosEdicionesFuncionesDataBase.setFuncionCodigo(funcionCodigo);

                if(!productosEdicionesFuncionesDataBase.read())
                    return null;
                else
                    return objectDataBaseToObject(productosEdicionesFuncionesDataBase);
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
        /// Function counterpart of the filter count; pair it with
        /// readSusProductoEdicionFuncionByFilterPagination.
        /// </summary>
        public int countSusProductoEdicionFuncionByFilter(String searchText)
        {
            try
            {
                ProductosEdicionesFuncionesDataBaseContainer productosEdicionesFuncionesDataBaseContainer = new ProductosEdicionesFuncionesDataBaseContainer(dataBaseAccess);
                
                return productosEdicionesFuncionesDataBaseContainer.countByFilter(searchText);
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
        
        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFuncionByFilterPagination(String searchText, int begin, int end)
        {
            try
            {
                ProductosEdicionesFuncionesDataBaseContainer productosEdicionesFuncionesDataBaseContainer = new ProductosEdicionesFuncionesDataBaseContainer(dataBaseAccess);
                productosEdicionesFuncionesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                
                BusinessContainer<SusProductoEdicionFuncion> susProductosEdicionesFunciones = new BusinessContainer<SusProductoEdicionFuncion>();
                foreach (ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase in productosEdicionesFuncionesDataBaseContainer)
                {
                    susProductosEdicionesFunciones.Add(objectDataBaseToObject(productosEdicionesFuncionesDataBase));
                }
                
                return susProductosEdicionesFunciones;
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
        /// Same validate, transaction, update and mark-Unmodified flow as the other receivers. With
        /// only key fields mapped, update() is sent nothing beyond the three codes.
        /// </summary>
        public void updateSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
          
            
            if (isValidSusProductoEdicionFuncion(susProductoEdicionFuncion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = objectToObjectDataBase(susProductoEdicionFuncion);
                    productosEdicionesFuncionesDataBase.update();

                    this.getInstance().commitTransaction();
                    susProductoEdicionFuncion.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicionFuncion.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write counterpart of updateSusProductoEdicionFuncion; this is the path that stores a new
        /// product-edition-function link.
        /// </summary>
        public void writeSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
            
            if (isValidSusProductoEdicionFuncion(susProductoEdicionFuncion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = objectToObjectDataBase(susProductoEdicionFuncion);
                    productosEdicionesFuncionesDataBase.write();

                    this.getInstance().commitTransaction();
                    susProductoEdicionFuncion.PersistenceState = PersistenceStateEnum.Unmodified;
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                susProductoEdicionFuncion.AddExternalError(string.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

      



      

        /// <summary>
        /// Clears stale external errors before running the function object's IsValid().
        /// </summary>
        private bool isValidSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
            susProductoEdicionFuncion.CleanExternalErrors();
            return susProductoEdicionFuncion.IsValid();
        }
      
        /// <summary>
        /// Deletes one function link by its three codes inside a transaction, with rollback and
        /// rewrap on failure.
        /// </summary>
        public void deleteSusProductoEdicionFuncion(String productoCodigo, String edicionCodigo, String funcionCodigo)
        {
            try
            {
                this.getInstance().beginTransaction();

                ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = new ProductosEdicionesFuncionesDataBase(dataBaseAccess);
                productosEdicionesFuncionesDataBase.setProductoCodigo(productoCodigo);
productosEdicionesFuncionesDataBase.setEdicionCodigo(edicionCodigo);
productosEdicionesFuncionesDataBase.setFuncionCodigo(funcionCodigo);
                productosEdicionesFuncionesDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteSusProductoEdicionFuncion(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
            // The object overload takes the three codes from the object and marks it deleted only
            // once the delete has committed.
            this.deleteSusProductoEdicionFuncion(susProductoEdicionFuncion.ProductoCodigo, susProductoEdicionFuncion.EdicionCodigo, susProductoEdicionFuncion.FuncionCodigo);

            susProductoEdicionFuncion.setDeleted();
        }

       

        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFuncion(String searchText, int rows)
        {
            try
            {
                ProductosEdicionesFuncionesDataBaseContainer productosEdicionesFuncionesDataBaseContainer = new ProductosEdicionesFuncionesDataBaseContainer(dataBaseAccess);
                // Function list limited by rows through readByDesc.
                productosEdicionesFuncionesDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SusProductoEdicionFuncion> susProductosEdicionesFunciones = new BusinessContainer<SusProductoEdicionFuncion>();
                foreach (ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase in productosEdicionesFuncionesDataBaseContainer)
                {
                    susProductosEdicionesFunciones.Add(objectDataBaseToObject(productosEdicionesFuncionesDataBase));
                }
                
                return susProductosEdicionesFunciones;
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
        /// Lists every function linked to one product and edition through readByProductoEdicion; no
        /// search text or row limit is applied here. An edition with no functions gives an empty
        /// container.
        /// </summary>
        public BusinessContainer<SusProductoEdicionFuncion> readSusProductoEdicionFunciones(
     String productoCodigo, String edicionCodigo)
        {
            try
            {
                ProductosEdicionesFuncionesDataBaseContainer productosEdicionesFuncionesDataBaseContainer = new ProductosEdicionesFuncionesDataBaseContainer(dataBaseAccess);
                productosEdicionesFuncionesDataBaseContainer.readByProductoEdicion(productoCodigo, edicionCodigo);


                BusinessContainer<SusProductoEdicionFuncion> susProductosEdicionesFunciones = new BusinessContainer<SusProductoEdicionFuncion>();
                foreach (ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase in productosEdicionesFuncionesDataBaseContainer)
                {
                    susProductosEdicionesFunciones.Add(objectDataBaseToObject(productosEdicionesFuncionesDataBase));
                }

                return susProductosEdicionesFunciones;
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
        /// The function row holds only its three codes, so the conversion copies them and marks the
        /// object Unmodified.
        /// </summary>
        private SusProductoEdicionFuncion objectDataBaseToObject(ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase)
        {
            SusProductoEdicionFuncion susProductoEdicionFuncion = new SusProductoEdicionFuncion();
            susProductoEdicionFuncion.ProductoCodigo = productosEdicionesFuncionesDataBase.getProductoCodigo();
            susProductoEdicionFuncion.EdicionCodigo = productosEdicionesFuncionesDataBase.getEdicionCodigo();
            susProductoEdicionFuncion.FuncionCodigo = productosEdicionesFuncionesDataBase.getFuncionCodigo();
            susProductoEdicionFuncion.PersistenceState = PersistenceStateEnum.Unmodified;

            return susProductoEdicionFuncion;
        }

        /// <summary>
        /// Mirror of the conversion above, used by updateSusProductoEdicionFuncion and
        /// writeSusProductoEdicionFuncion.
        /// </summary>
        private ProductosEdicionesFuncionesDataBase objectToObjectDataBase(SusProductoEdicionFuncion susProductoEdicionFuncion)
        {
            ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = new ProductosEdicionesFuncionesDataBase(dataBaseAccess);
            productosEdicionesFuncionesDataBase.setProductoCodigo(susProductoEdicionFuncion.ProductoCodigo);
            productosEdicionesFuncionesDataBase.setEdicionCodigo(susProductoEdicionFuncion.EdicionCodigo);
            productosEdicionesFuncionesDataBase.setFuncionCodigo(susProductoEdicionFuncion.FuncionCodigo);
            
            return productosEdicionesFuncionesDataBase;
        }
        
       

        // -------------------------
        // Receptor: SusProductosEdicionesFuncionesVideos
        // -------------------------

        public bool existsSusProductosEdicionesFuncionesVideos(String productoCodigo, String edicionCodigo, String funcionCodigo, String idioma)
        {
            try
            {
                // The video persistence class is filled through properties instead of setter
                // methods. The key is product, edition, function and language.
                ProductosEdicionesFuncionesVideosDataBase productosEdicionesFuncionesVideosDataBase = new ProductosEdicionesFuncionesVideosDataBase(dataBaseAccess);
                productosEdicionesFuncionesVideosDataBase.ProductoCodigo = productoCodigo;
productosEdicionesFuncionesVideosDataBase.EdicionCodigo = edicionCodigo;
productosEdicionesFuncionesVideosDataBase.FuncionCodigo = funcionCodigo;
productosEdicionesFuncionesVideosDataBase.Idioma = idioma;

                // Returns whether a video row exists for that exact language; no fallback to
                // another language applies here.
                return productosEdicionesFuncionesVideosDataBase.exists();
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
        /// Reads one video row by its four-part key and returns null when it is missing, with no
        /// language fallback.
        /// </summary>
        public SusProductosEdicionesFuncionesVideos readSusProductosEdicionesFuncionesVideos(String productoCodigo, String edicionCodigo, String funcionCodigo, String idioma)
        {
            try
            {
                ProductosEdicionesFuncionesVideosDataBase productosEdicionesFuncionesVideosDataBase = new ProductosEdicionesFuncionesVideosDataBase(dataBaseAccess);
                productosEdicionesFuncionesVideosDataBase.ProductoCodigo = productoCodigo;
productosEdicionesFuncionesVideosDataBase.EdicionCodigo = edicionCodigo;
productosEdicionesFuncionesVideosDataBase.FuncionCodigo = funcionCodigo;
productosEdicionesFuncionesVideosDataBase.Idioma = idioma;

                if(!productosEdicionesFuncionesVideosDataBase.read())
                    return null;
                else
                    return objectDataBaseToObject(productosEdicionesFuncionesVideosDataBase);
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

       

        public BusinessContainer<SusProductosEdicionesFuncionesVideos> readSusProductosEdicionesFuncionesVideos(String searchText, int rows)
        {
            try
            {
                ProductosEdicionesFuncionesVideosDataBaseContainer productosEdicionesFuncionesVideosDataBaseContainer = new ProductosEdicionesFuncionesVideosDataBaseContainer(dataBaseAccess);
                // Video list limited by rows through readByDesc and converted in container order.
                productosEdicionesFuncionesVideosDataBaseContainer.readByDesc(searchText, rows);
                
                BusinessContainer<SusProductosEdicionesFuncionesVideos> susProductosEdicionesFuncionesVideoss = new BusinessContainer<SusProductosEdicionesFuncionesVideos>();
                foreach (ProductosEdicionesFuncionesVideosDataBase productosEdicionesFuncionesVideosDataBase in productosEdicionesFuncionesVideosDataBaseContainer)
                {
                    susProductosEdicionesFuncionesVideoss.Add(objectDataBaseToObject(productosEdicionesFuncionesVideosDataBase));
                }
                
                return susProductosEdicionesFuncionesVideoss;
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
        /// Devuelve una relación de los productosEdicionesFuncionesVideos de la suscripción indicada
        /// </summary>
        /// <param name="encryptedRegId"></param>
        /// <param name="idioma"></param>
        /// <returns>Devuelve un diccionar cuya clave es el funcionCodigo y el dato es el enlaceVideo </returns>
        public Dictionary<String, String> readProductosEdicionesFuncionesVideosByRegId(String encryptedRegId, String idioma)
        {
            try
            {
                // Starts as an empty dictionary, so a regId with no subscription returns an empty
                // result instead of null.
                Dictionary<String, String> result = new Dictionary<String, String>();

                // The id is passed on as given, together with string.Empty and 0;
                // readWebSuscripcionesByRegId decides how these are used.
                BusinessContainer<WebSuscripciones> dicWebSuscripciones = getInstance().readWebSuscripcionesByRegId(encryptedRegId, string.Empty, 0);

                if (dicWebSuscripciones != null && dicWebSuscripciones.Count > 0)
                {
                    // Only the first subscription returned is used; any others are ignored.
                    WebSuscripciones suscripcion = dicWebSuscripciones[0];

                    // Uses the history entry at SusHisActual when it is zero or greater, and
                    // otherwise the last entry. For example, SusHisActual 2 gives
                    // SusHistoricos[2], while -1 with 4 entries gives SusHistoricos[3].
                    WebSuscripcionesHistorico webSuscripcionesHistorico = (suscripcion != null && suscripcion.SusHisActual >= 0) ?
                        suscripcion.SusHistoricos[suscripcion.SusHisActual] : suscripcion.SusHistoricos[suscripcion.SusHistoricos.Count - 1];

                    // The product and edition codes of the chosen history entry decide which
                    // videos are returned.
                    result = readProductosEdicionesFuncionesVideosBySuscripcion(webSuscripcionesHistorico.SusProductoCodigo, webSuscripcionesHistorico.SusEdicionCodigo, idioma);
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
        /// Builds a map from function code to video link for one product and edition. Links in the
        /// requested language are taken first, and missing functions are then filled from "en".
        /// </summary>
        public Dictionary<String, String> readProductosEdicionesFuncionesVideosBySuscripcion( String productoCodigo, String edicionCodigo, String idioma)
        {
            try
            {
                ProductosEdicionesFuncionesVideosDataBaseContainer productosEdicionesFuncionesVideosDataBaseContainer = new ProductosEdicionesFuncionesVideosDataBaseContainer(dataBaseAccess);
                // All videos of the product and edition are loaded in one query, whatever their
                // language; the language filtering happens in the loops below.
                productosEdicionesFuncionesVideosDataBaseContainer.readBySuscripcion(productoCodigo,edicionCodigo);


                Dictionary<String, String> result = new Dictionary<String, String>();

                // Se busca por producto/edición/funcion/idioma
                foreach (ProductosEdicionesFuncionesVideosDataBase video in productosEdicionesFuncionesVideosDataBaseContainer)
                {
                    // The language comparison is exact and case-sensitive, so "ES" does not match
                    // rows stored as "es".
                    if (video.Idioma == idioma)
                    {
                        // The first link for each function wins. The check also keeps
                        // Dictionary.Add from throwing on a second row with the same function
                        // code.
                        if (!result.ContainsKey(video.FuncionCodigo))
                        {
                            result.Add(video.FuncionCodigo, video.EnlaceVideo);
                        }
                    }
                }

                // Se busca por producto/edición/funcion/idioma == "en"
                if (idioma != "en")
                {
                    // A second pass adds "en" links only for functions still missing. For example,
                    // with idioma "es" and rows F1/es/a, F1/en/b and F2/en/c, the result is F1 to
                    // a and F2 to c.
                    foreach (ProductosEdicionesFuncionesVideosDataBase video in productosEdicionesFuncionesVideosDataBaseContainer)
                    {
                        if (video.Idioma == "en")
                        {
                            if (!result.ContainsKey(video.FuncionCodigo))
                            {
                                result.Add(video.FuncionCodigo, video.EnlaceVideo);
                            }
                        }
                    }
                }

                // A function with no video in the requested language or in "en" has no entry, so
                // callers should use TryGetValue or ContainsKey, not the indexer.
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
        /// Copies the four key parts and the video link from the row, and marks the object
        /// Unmodified.
        /// </summary>
        private SusProductosEdicionesFuncionesVideos objectDataBaseToObject(ProductosEdicionesFuncionesVideosDataBase productosEdicionesFuncionesVideosDataBase)
        {
            SusProductosEdicionesFuncionesVideos susProductosEdicionesFuncionesVideos = new SusProductosEdicionesFuncionesVideos();
            susProductosEdicionesFuncionesVideos.ProductoCodigo = productosEdicionesFuncionesVideosDataBase.ProductoCodigo;
            susProductosEdicionesFuncionesVideos.EdicionCodigo = productosEdicionesFuncionesVideosDataBase.EdicionCodigo;
            susProductosEdicionesFuncionesVideos.FuncionCodigo = productosEdicionesFuncionesVideosDataBase.FuncionCodigo;
            susProductosEdicionesFuncionesVideos.Idioma = productosEdicionesFuncionesVideosDataBase.Idioma;
            susProductosEdicionesFuncionesVideos.EnlaceVideo = productosEdicionesFuncionesVideosDataBase.EnlaceVideo;
            susProductosEdicionesFuncionesVideos.PersistenceState = PersistenceStateEnum.Unmodified;

            return susProductosEdicionesFuncionesVideos;
        }

        /// <summary>
        /// Mirror of the conversion above, filling a new persistence object through its properties.
        /// </summary>
        private ProductosEdicionesFuncionesVideosDataBase objectToObjectDataBase(SusProductosEdicionesFuncionesVideos susProductosEdicionesFuncionesVideos)
        {
            ProductosEdicionesFuncionesVideosDataBase productosEdicionesFuncionesVideosDataBase = new ProductosEdicionesFuncionesVideosDataBase(dataBaseAccess);
            productosEdicionesFuncionesVideosDataBase.ProductoCodigo = susProductosEdicionesFuncionesVideos.ProductoCodigo;
            productosEdicionesFuncionesVideosDataBase.EdicionCodigo = susProductosEdicionesFuncionesVideos.EdicionCodigo;
            productosEdicionesFuncionesVideosDataBase.FuncionCodigo = susProductosEdicionesFuncionesVideos.FuncionCodigo;
            productosEdicionesFuncionesVideosDataBase.Idioma = susProductosEdicionesFuncionesVideos.Idioma;
            productosEdicionesFuncionesVideosDataBase.EnlaceVideo = susProductosEdicionesFuncionesVideos.EnlaceVideo;
            
            return productosEdicionesFuncionesVideosDataBase;
        }
    }
}
