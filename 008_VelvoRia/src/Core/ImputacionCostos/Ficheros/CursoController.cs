/*
 * Maps Curso objects, which carry an integer code and a description, to CursosDataBase rows,
 * following the same scheme as the worker category controller. Single-row reads set the code, then
 * either convert the result or return null. Changing operations run inside a transaction on
 * getInstance() and roll back on failure. Validation is only Curso.IsValid(), and updateCurso and
 * writeCurso silently do nothing when it fails. For write and delete, a PersistenceException
 * flagged PropagateToUI becomes an OrathorException carrying AddToScreenErrors, and its message is
 * attached to the Codigo field of the object as an external error.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;

using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;



namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Uses dataBaseAccess and getInstance() from BaseController; the transaction calls go through
    /// getInstance().
    /// </summary>
    internal class CursoController : BaseController
    {
        public CursoController(DataBaseAccess dataBaseAccess, VelvoRia.Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public Curso createCurso()
        {
            return new Curso();
        }

        /// <summary>
        /// Checks by integer code only and wraps any failure as OrathorException.
        /// </summary>
        public bool existsCurso(int codigo)
        {
            try
            {
                CursosDataBase CursoDataBase = new CursosDataBase(dataBaseAccess);
                CursoDataBase.setCURCOD(codigo);
                return CursoDataBase.exists();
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
        /// Matches both code and description; returns null when readByCodeDesc finds no row.
        /// </summary>
        public Curso readCursoByCodeDesc(int codigo, string description)
        {
            try
            {
                CursosDataBase CursoDataBase = new CursosDataBase(dataBaseAccess);
                CursoDataBase.setCURCOD(codigo);
                CursoDataBase.setCURDES(description);
                if (!CursoDataBase.readByCodeDesc()) return null;

                return objectDataBaseToObject(CursoDataBase);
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
        /// Null means no row has that code; database errors are rethrown as OrathorException.
        /// </summary>
        public Curso readCurso(int codigo)
        {
            try
            {
                CursosDataBase CursoDataBase = new CursosDataBase(dataBaseAccess);
                CursoDataBase.setCURCOD(codigo);
                if (!CursoDataBase.read()) return null;

                Curso curso = objectDataBaseToObject(CursoDataBase);
                return curso;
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
        /// Only the object's own IsValid rules apply. Unlike the worker category check, there is no
        /// duplicate lookup and no external error is added here.
        /// </summary>
        public bool isValidCurso(Curso Curso)
        {
            return Curso.IsValid();
        }

        /// <summary>
        /// When the object is invalid, nothing is written and no exception is thrown, so callers
        /// have to check isValidCurso or the object's errors themselves. On success the object
        /// becomes Persistent.
        /// </summary>
        public void updateCurso(Curso Curso)
        {
            if (isValidCurso(Curso))
            {
                try
                {
                    getInstance().beginTransaction();
                    CursosDataBase CursoDataBase = objectToObjectDataBase(Curso);
                    CursoDataBase.update();
                    getInstance().commitTransaction();
                    Curso.PersistenceState = PersistenceStateEnum.Persistent;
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
        /// Inserts only after IsValid passes; an invalid object is skipped without any error.
        /// </summary>
        public void writeCurso(Curso Curso)
        {
            if (isValidCurso(Curso))
            {
                try
                {
                    getInstance().beginTransaction();
                    CursosDataBase CursoDataBase = objectToObjectDataBase(Curso);
                    CursoDataBase.write();
                    getInstance().commitTransaction();
                    Curso.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();

                    // PropagateToUI decides two things: the action carried by the new
                    // OrathorException, and whether the message is also stored on the object under
                    // Codigo. The caller therefore sees the message both in the exception and in
                    // the object's errors.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.AddToScreenErrors : ActionOnCatch.None;

                    if (ex.PropagateToUI)
                        Curso.AddExternalError("Codigo", ex.Message);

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
        /// Deletes by code in its own transaction, and the action on the rethrown exception follows
        /// PropagateToUI. No object is at hand here, so attaching the message is done by the
        /// deleteCurso(Curso) overload.
        /// </summary>
        public void deleteCurso(int codigo)
        {
            try
            {
                getInstance().beginTransaction();
                CursosDataBase CursoDataBase = new CursosDataBase(dataBaseAccess);
                CursoDataBase.setCURCOD(codigo);
                CursoDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.AddToScreenErrors : ActionOnCatch.None;
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Marks the object deleted only when the delete succeeds. On failure, an exception
        /// carrying AddToScreenErrors has its message added to the object under Codigo before being
        /// rethrown; exceptions with other actions pass through unchanged.
        /// </summary>
        public void deleteCurso(Curso Curso)
        {
            try
            {
                deleteCurso(Curso.Codigo);
                Curso.setDeleted();
            }
            catch (OrathorException ex) 
            {
                if (ex.Action == ActionOnCatch.AddToScreenErrors)
                    Curso.AddExternalError("Codigo", ex.Message);

                throw ex;
            }

        }


        /// <summary>
        /// On success the transaction is left open with NoError, so the lock lasts until the caller
        /// ends the transaction. When Lock returns false the transaction is rolled back, and the
        /// existence check picks ErrorNotExists or ErrorLockedByOtherUser.
        /// </summary>
        public LockingResult lockCurso(Curso Curso, bool bUpdate)
        {
            LockingResult ret = LockingResult.ErrorUnknown;
            try
            {
                getInstance().beginTransaction();
                CursosDataBase dataBase = objectToObjectDataBase(Curso);
                if (!dataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsCurso(Curso.Codigo)) ret = LockingResult.ErrorNotExists;
                    else ret = LockingResult.ErrorLockedByOtherUser;
                }
                else ret = LockingResult.NoError;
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
                    throw new OrathorException(ex.Message, ex);

                ret = LockingResult.ErrorLockedByOtherUser;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return ret;
        }


        /// <summary>
        /// Passes the search text and row limit to readByDesc and converts every row returned.
        /// </summary>
        public BusinessContainer<Curso> readCurso(string searchText, int rows)
        {
            try
            {
                CursosDataBaseContainer dataBaseContainer = new CursosDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<Curso> businessContainer = new BusinessContainer<Curso>();
                foreach (CursosDataBase dataBase in dataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(dataBase));
                }
                return businessContainer;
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
        /// Returns one single-element key per row, holding the code as text. For example, codes 3
        /// and 12 give [["3"],["12"]]. The outer array is sized from Count before the rows are
        /// enumerated.
        /// </summary>
        public String[][] getKeysCurso()
        {
            try
            {
                CursosDataBaseContainer dataBaseContainer = new CursosDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readByDesc(string.Empty, 0);
                String[][] keys = new string[dataBaseContainer.Count][];

                int i = 0;
                foreach (CursosDataBase dataBase in dataBaseContainer)
                {
                    string[] key = new string[1] { dataBase.getCURCOD().ToString() };
                    keys[i] = key;
                    i++;
                }
                return keys;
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
        /// Copies code and description and marks the result Persistent; unlike the worker category
        /// conversion, no lookups are made.
        /// </summary>
        private Curso objectDataBaseToObject(CursosDataBase CursosDataBase)
        {
            Curso curso = new Curso();
            curso.Codigo = CursosDataBase.getCURCOD();
            curso.Descripcion = CursosDataBase.getCURDES();
            curso.PersistenceState = PersistenceStateEnum.Persistent;

            return curso;
        }

        /// <summary>
        /// Builds a row from the two fields. PersistenceState is not copied, so only the method
        /// called decides between write and update.
        /// </summary>
        private CursosDataBase objectToObjectDataBase(Curso Curso)
        {
            CursosDataBase cursosDataBase = new CursosDataBase(dataBaseAccess);

            cursosDataBase.setCURCOD(Curso.Codigo);
            cursosDataBase.setCURDES(Curso.Descripcion);

            return cursosDataBase;
        }


        /// <summary>
        /// Counts the rows matching the search text, giving the total against which the begin and
        /// end of readCursoPagination can be chosen.
        /// </summary>
        public int countCurso(string searchText)
        {
            try
            {
                CursosDataBase dataBase = new CursosDataBase(dataBaseAccess);
                return dataBase.count(searchText);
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
        /// begin and end go straight to readPagination, whose range convention decides the rows;
        /// each row is then converted without further lookups.
        /// </summary>
        public BusinessContainer<Curso> readCursoPagination(string searchText, int begin, int end)
        {
            try
            {
                CursosDataBaseContainer dataBaseContainer = new CursosDataBaseContainer(dataBaseAccess);
                dataBaseContainer.readPagination(searchText, begin, end);
                
                BusinessContainer<Curso> businessContainer = new BusinessContainer<Curso>();
                foreach (CursosDataBase dataBase in dataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(dataBase));
                }

                return businessContainer;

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
    }
}    
