/*
 * Moves MaestroCuentasSect records, keyed by a single code, between the domain object and the
 * MaeCuSecDataBase row, and offers an existence check, a read, a description search, write,
 * update, delete and row locking. Write, update, delete by key and lock each open a transaction
 * through getInstance() and roll it back on failure. The two private conversion methods copy code
 * and description between the two shapes. Failures reach callers as OrathorException, and some
 * carry an ActionOnCatch that decides whether the message is also attached to the object's Codigo
 * field.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.Contabilidad
{
    internal class MaestroCuentasSectController : BaseController
    {
        public MaestroCuentasSectController(DataBaseAccess dataBaseAccess, 
            CommonAttributesContainer commonAtributes) : 
            base(dataBaseAccess, commonAtributes) {}

        /// <summary>
        /// Returns a new, empty object; nothing is read from or stored in the database.
        /// </summary>
        public MaestroCuentasSect createMaestroCuentasSect()
        {
            MaestroCuentasSect maestroCuentasSect = new MaestroCuentasSect();
            return maestroCuentasSect;
        }

        /// <summary>
        /// Determina si el MaestroCuentasSect esta dado de alta en la base de datos.<br/>
        /// </summary>
        public bool existsMaestroCuentasSect(string codigo)
        {
            try
            {
                MaeCuSecDataBase maeCuSecDataBase = new MaeCuSecDataBase(dataBaseAccess);
                maeCuSecDataBase.setMaCuCod(codigo);
                // Only the code is set, so existence is decided by the key alone.
                return maeCuSecDataBase.exists();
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
        /// Crea el objeto MaestroCuentasSect.<br/>
        /// </summary>
        public MaestroCuentasSect readMaestroCuentasSect(string codigo)
        {
            MaestroCuentasSect retorno;
            try
            {
                MaeCuSecDataBase maeCuSecDataBase = new MaeCuSecDataBase(dataBaseAccess);
                maeCuSecDataBase.setMaCuCod(codigo);
                // A missing row gives null rather than an exception, so callers must check for it.
                if (!maeCuSecDataBase.read()) { return null; }
                retorno = objectDataBaseToObject(maeCuSecDataBase);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            return retorno;
        }

        /// <summary>
        /// Devuelve codigo y descripcion de los MaestroCuentasSect que coinciden con el texto buscado.
        /// </summary>
        public string[][] getMaestroCuentasSectByDesc(string searchText, int rows)
        {
            try
            {
                MaeCuSecDataBaseContainer maeCuSecDataBaseContainer = new MaeCuSecDataBaseContainer(dataBaseAccess);
                maeCuSecDataBaseContainer.readByDesc(searchText, rows);
                // The array is sized from the container's count, so no match yields an empty
                // array. Each entry is a pair holding the code at index 0 and the description at
                // index 1.
                string[][] list = new string[maeCuSecDataBaseContainer.Count][];
                int i = 0;
                foreach (MaeCuSecDataBase dao in maeCuSecDataBaseContainer)
                {
                    string[] item = new string[2];
                    item[0] = dao.getMaCuCod();
                    item[1] = dao.getMaCuDsc();
                    list[i] = item;
                    i++;
                }
                return (string[][])list;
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
        /// Valida MaestroCuentasSect
        /// </summary>
        /// <param name="maestroCuentasSect"></param>
        public bool isValidMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            bool valid = maestroCuentasSect.IsValid();
            return valid;
        }

        /// <summary>
        /// Operacion de actualizacion para MaestroCuentasSect.<br/>
        /// Verifica que los objetos sean validos antes de ser salvados
        /// </summary>
        public void updateMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            // An invalid object is skipped with no error and no database work, so callers that
            // need to know must call isValidMaestroCuentasSect first.
            if (isValidMaestroCuentasSect(maestroCuentasSect))
            {
                try
                {
                    getInstance().beginTransaction();
                    MaeCuSecDataBase maeCuSecDataBase = objectToObjectDataBase(maestroCuentasSect);
                    maeCuSecDataBase.update();
                    getInstance().commitTransaction();
                    // The state becomes UpToDate only after the commit, so a failure leaves the
                    // object's previous state untouched.
                    maestroCuentasSect.PersistenceState = PersistenceStateEnum.UpToDate;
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
        }

        /// <summary>
        /// Operacion de grabado para MaestroCuentasSect.<br/>
        /// Verifica que los objetos sean validos antes de ser salvados
        /// </summary>
        public void writeMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            if (isValidMaestroCuentasSect(maestroCuentasSect))
            {
                try
                {
                    getInstance().beginTransaction();
                    MaeCuSecDataBase maeCuSecDataBase = objectToObjectDataBase(maestroCuentasSect);
                    maeCuSecDataBase.write();
                    getInstance().commitTransaction();
                    maestroCuentasSect.PersistenceState = PersistenceStateEnum.UpToDate;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // When the exception asks to propagate to the UI, its message is also attached
                    // to the object's Codigo field. Otherwise the exception is marked for the
                    // transaction footer, and that choice travels in the new OrathorException.
                    ActionOnCatch action = (ex.PropagateToUI) ? ActionOnCatch.PropagateToUI : ActionOnCatch.ShowOnTransactionFooter;
                    if (ex.PropagateToUI) { maestroCuentasSect.AddExternalError("Codigo", ex.Message); }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Operacion de borrado por key para MaestroCuentasSect.
        /// </summary>
        public void deleteMaestroCuentasSect(string codigo)
        {
            try
            {
                getInstance().beginTransaction();
                MaeCuSecDataBase maeCuSecDataBase = new MaeCuSecDataBase(dataBaseAccess);
                // Only the key is set before deleting, so the row is identified by its code alone.
                maeCuSecDataBase.setMaCuCod(codigo);

                maeCuSecDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                // The routing is the same as in writeMaestroCuentasSect, but no field error is
                // attached here because only the code is known; the object overload below does
                // that.
                ActionOnCatch action = (ex.PropagateToUI) ? ActionOnCatch.PropagateToUI : ActionOnCatch.ShowOnTransactionFooter;
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Operacion de borrado por objeto para MaestroCuentasSect.
        /// </summary>
        public void deleteMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect)
        {
            try
            {
                // setDeleted runs only if the delete by key returned normally, so a failed delete
                // leaves the object's state as it was.
                deleteMaestroCuentasSect(maestroCuentasSect.Codigo);
                maestroCuentasSect.setDeleted();
            }
            catch (OrathorException ox)
            {
                if (ox.Action == ActionOnCatch.PropagateToUI) { maestroCuentasSect.AddExternalError("Codigo", ox.Message); }
                // The caught exception is rethrown after the optional field error is added.
                throw ox;
            }
        }

        #region Methods for lock data.

        /// <summary>
        /// Lock data for operations Tabular and without concurrency.
        /// </summary>
        public LockingResult lockMaestroCuentasSect(MaestroCuentasSect maestroCuentasSect, bool bUpdate)
        {
            // Blocked is only a starting value: every path that returns normally replaces it.
            LockingResult result = LockingResult.Blocked ;
            try
            {
                getInstance().beginTransaction();
                MaeCuSecDataBase maeCuSecDataBase = objectToObjectDataBase(maestroCuentasSect); 
                // When Lock fails, the transaction is rolled back and a second lookup tells a
                // missing row (Deleted) from an existing one (Locked). When Lock succeeds, the
                // result is Allowed and this method neither commits nor rolls back the transaction
                // it opened.
                if (!maeCuSecDataBase.Lock()) { 
                    getInstance().rollbackTransaction();
                    if (! existsMaestroCuentasSect(maestroCuentasSect.Codigo)) { result = LockingResult.Deleted; }
                    else {result = LockingResult.Locked; }
                }else{
                    result = LockingResult.Allowed;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else { result = LockingResult.Locked; }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        #endregion

        #region Conversion methods.

        /// <summary>
        /// Rows just read are marked UpToDate because they match what is stored.
        /// </summary>
        private MaestroCuentasSect objectDataBaseToObject(MaeCuSecDataBase maeCuSecDataBase)
        {
            MaestroCuentasSect maestroCuentasSect = new MaestroCuentasSect();
            maestroCuentasSect.Codigo = maeCuSecDataBase.getMaCuCod();
            maestroCuentasSect.Descripcion = maeCuSecDataBase.getMaCuDsc();
            maestroCuentasSect.PersistenceState = PersistenceStateEnum.UpToDate;
            return maestroCuentasSect;
        }

        /// <summary>
        /// Builds a new row object from code and description only. Update, write and lock all
        /// depend on it, so any new persisted field has to be added here and in
        /// objectDataBaseToObject.
        /// </summary>
        private MaeCuSecDataBase objectToObjectDataBase(MaestroCuentasSect maestroCuentasSect)
        {
            MaeCuSecDataBase maeCuSecDataBase = new MaeCuSecDataBase(dataBaseAccess);
            maeCuSecDataBase.setMaCuCod(maestroCuentasSect.Codigo);
            maeCuSecDataBase.setMaCuDsc(maestroCuentasSect.Descripcion);
            return maeCuSecDataBase;
        }
        #endregion
    }
}
