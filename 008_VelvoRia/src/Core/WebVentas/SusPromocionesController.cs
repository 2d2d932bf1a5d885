/*
 * Business-layer gateway for promotions. Each public method builds a PromocionesDataBase row or a
 * PromocionesDataBaseContainer on the inherited dataBaseAccess, makes one persistence call, and
 * converts between rows and SusPromocion objects through the two private mappers at the end. Reads
 * and counts run without a transaction. Update, write and delete wrap their single call in
 * begin/commit on getInstance() and roll back when anything inside the try fails. Any exception
 * raised inside those try blocks is rethrown as an OrathorException that carries the same message
 * and keeps the original as inner exception. Write and update validate the object first and refuse
 * it before any transaction starts.
 */
namespace VelvoRia.Core.WebVentas
{
    using System;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Core;
    using VelvoRia.Persistence.WebVentas;
    
    /// <summary>
    /// Holds no fields of its own; every method works through the dataBaseAccess and getInstance()
    /// it inherits from BaseController.
    /// </summary>
    internal class SusPromocionesController : BaseController
    {
        /// <summary>
        /// Passes both dependencies straight to BaseController; nothing else is set up here.
        /// </summary>
        public SusPromocionesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }
        /// <summary>
        /// Reports whether a promotion with this code is stored, by keying a fresh row object on
        /// the code and asking it; no SusPromocion is built.
        /// </summary>
        public bool existsSusPromocion(string codigo)
        {
            try
            {
                PromocionesDataBase promocionesDataBase = new PromocionesDataBase(dataBaseAccess);
                promocionesDataBase.setPromocionCodigo(codigo);
                return(promocionesDataBase.exists());
            }
            catch (PersistenceException pe)
            {
                // Persistence failures and any other failure get the same wrapping, so callers see
                // an OrathorException whose inner exception keeps the original type and stack.
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// Returns null, not an exception, when read() finds no row for the code; a found row is
        /// mapped into a new object marked Consolidated.
        /// </summary>
        public SusPromocion readSusPromocion(string codigo)
        {
            try
            {
                PromocionesDataBase promocionesDataBase = new PromocionesDataBase(dataBaseAccess);
                promocionesDataBase.setPromocionCodigo(codigo);
                if(!promocionesDataBase.read())
                    return null;
                return objectDataBaseToObject(promocionesDataBase);
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// Takes the same searchText filter as readSusPromocionByFilterPagination and returns the
        /// count exactly as the container reports it.
        /// </summary>
        public int countSusPromocionByFilter(string searchText)
        {
            try
            {
                PromocionesDataBaseContainer promocionesDataBaseContainer = new PromocionesDataBaseContainer(dataBaseAccess);
                return (promocionesDataBaseContainer.countByFilter(searchText));
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// begin and end go to the container unchanged, and the range they describe is interpreted
        /// there. Rows are mapped in container order, so no match gives an empty container rather
        /// than null.
        /// </summary>
        public BusinessContainer<SusPromocion> readSusPromocionByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                PromocionesDataBaseContainer promocionesDataBaseContainer = new PromocionesDataBaseContainer(dataBaseAccess);
                promocionesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<SusPromocion> susPromocionContainer = new BusinessContainer<SusPromocion>();
                foreach (PromocionesDataBase promocionesDataBase in promocionesDataBaseContainer)
                {
                    susPromocionContainer.Add(objectDataBaseToObject(promocionesDataBase)); 
                }
                return susPromocionContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }
    
        /// <summary>
        /// Validation happens before the try. An invalid object gets the plain "Objeto inválido"
        /// OrathorException without any transaction being opened, and a null argument fails with a
        /// NullReferenceException from IsValid that is not wrapped.
        /// </summary>
        public void updateSusPromocion(SusPromocion susPromocion)
        {
            if (isValidSusPromocion(susPromocion))
            {
                try
                {
                    // The row object is built after the transaction starts, so any exception from
                    // begin through commit, including one raised during mapping, reaches the catch
                    // blocks that roll back.
                    getInstance().beginTransaction();
                    PromocionesDataBase promocionesDataBase = objectToObjectDataBase(susPromocion);
                    promocionesDataBase.update();
                    getInstance().commitTransaction();
                    // The object is marked Consolidated only after commit returns, so a failed
                    // save leaves its state as the caller had it.
                    susPromocion.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }
    
        /// <summary>
        /// Same flow as updateSusPromocion, but it calls write() on the row; the difference between
        /// write() and update() lies in PromocionesDataBase.
        /// </summary>
        public void writeSusPromocion(SusPromocion susPromocion)
        {
            if (isValidSusPromocion(susPromocion))
            {
                try
                {   
                    getInstance().beginTransaction();
                    PromocionesDataBase promocionesDataBase = objectToObjectDataBase(susPromocion);
                    promocionesDataBase.write();
                    getInstance().commitTransaction();
                    susPromocion.PersistenceState = PersistenceStateEnum.Consolidated;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(pe.Message, pe));
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw (new OrathorException(e.Message, e));
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
   
        }
        public bool isValidSusPromocion(SusPromocion susPromocion)
        {
            return susPromocion.IsValid();
        }
        /// <summary>
        /// Deletes by code alone inside its own transaction; no existence check is made here first.
        /// </summary>
        public void deleteSusPromocion(string codigo)
        {
            try
            {
                getInstance().beginTransaction();
                PromocionesDataBase promocionesDataBase = new PromocionesDataBase(dataBaseAccess);
                promocionesDataBase.setPromocionCodigo(codigo);
                promocionesDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw (new OrathorException(e.Message, e));
            }
        }
        /// <summary>
        /// setDeleted runs only if the delete by code returns normally; when that call throws, the
        /// object keeps its previous state.
        /// </summary>
        public void deleteSusPromocion(SusPromocion susPromocion)
        {
            deleteSusPromocion(susPromocion.Codigo);
            susPromocion.setDeleted();
        }

        /// <summary>
        /// Overload of readSusPromocion by code. This one fetches a list through readByDesc and
        /// passes rows through as given.
        /// </summary>
        public BusinessContainer<SusPromocion> readSusPromocion(string searchText, int rows)
        {
            try
            {
                PromocionesDataBaseContainer promocionesDataBaseContainer = new PromocionesDataBaseContainer(dataBaseAccess);
                promocionesDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<SusPromocion> promocionesContainer = new BusinessContainer<SusPromocion>();
                foreach (PromocionesDataBase promocionesDataBase in promocionesDataBaseContainer)
                {
                    promocionesContainer.Add(objectDataBaseToObject(promocionesDataBase));
                }
                return promocionesContainer;
            }
            catch (PersistenceException pe)
            {
                throw (new OrathorException(pe.Message, pe));
            }
            catch (Exception e)
            {
                throw (new OrathorException(e.Message, e));
            }
        }

        /// <summary>
        /// Activa is true only for exactly "S"; "N", null or any other text, such as lowercase "s",
        /// all give false.
        /// </summary>
        private SusPromocion objectDataBaseToObject(PromocionesDataBase promocionesDataBase)
        {
            SusPromocion susPromocion = new SusPromocion();
            susPromocion.Codigo = promocionesDataBase.getPromocionCodigo();
            susPromocion.Nombre = promocionesDataBase.getPromocionNombre();
            susPromocion.Tipo = promocionesDataBase.getPromocionTipo();
			susPromocion.Activa = (promocionesDataBase.getPromocionActiva() == "S" ? true : false);
			susPromocion.Condiciones = promocionesDataBase.getPromocionCondiciones();
            // Rows just read from storage match the database, so they start as Consolidated.
            susPromocion.PersistenceState = PersistenceStateEnum.Consolidated;
            return susPromocion;
        }

        /// <summary>
        /// Builds a detached row keyed by Codigo for update or write. Activa true is stored as "S"
        /// and false as "N", so a stored "s" that is read and written back returns as "N".
        /// </summary>
        private PromocionesDataBase objectToObjectDataBase(SusPromocion susPromocion)
        {
            PromocionesDataBase promocionesDataBase = new PromocionesDataBase(dataBaseAccess);
            promocionesDataBase.setPromocionCodigo(susPromocion.Codigo);
            promocionesDataBase.setPromocionNombre(susPromocion.Nombre);
            promocionesDataBase.setPromocionTipo(susPromocion.Tipo);
            promocionesDataBase.setPromocionActiva((susPromocion.Activa ? "S" : "N"));
            promocionesDataBase.setPromocionCondiciones(susPromocion.Condiciones);
            return promocionesDataBase;
        }
    }
}
