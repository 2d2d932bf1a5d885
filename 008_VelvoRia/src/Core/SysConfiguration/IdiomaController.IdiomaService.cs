/*
 * Reads, validates, saves, deletes, locks and searches language records (Idioma), with a
 * SisIdiomaDataBase record as the go-between for the database. Every public method turns
 * persistence and other failures into OrathorException, so callers deal with only one exception
 * type. Writes, updates, deletes and locks go through getInstance() transactions that are rolled
 * back on failure. The two private mappers copy the same six fields (code, name, description, date
 * format, decimal point, thousands separator) in each direction. A record built by
 * objectToObjectDataBase is what update, write and Lock act on, so any field it leaves out is not
 * stored.
 */
using System;
using VelvoRia.Core.Instances;
using System.Security.Principal;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.SysConfiguration
{
    partial class IdiomaController
    {
        /// <summary>
        /// Only the Codigo of the object is used; the other fields play no part in the check.
        /// </summary>
        public bool existsIdioma(Idioma idioma)
        {
            return existsIdioma(idioma.Codigo);
        }
        public bool existsIdioma(String codigo)
        {
            try
            {
                // A fresh record bound to the controller's dataBaseAccess is built for each call,
                // so no state is carried over between lookups.
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
                sisIdiomaDataBase.setSI_Idioma(codigo);
                return sisIdiomaDataBase.exists();
            }
            catch (PersistenceException pex)
            {
                // The PersistenceException branch and the general branch wrap the same way; the
                // message is kept and the original goes in as the inner exception.
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns null when no row has this code, so callers must test for null rather than catch
        /// an exception.
        /// </summary>
        public Idioma readIdioma(String codigo)
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
                sisIdiomaDataBase.setSI_Idioma(codigo);
                if (!sisIdiomaDataBase.read())
                {
                    return null;
                }

                // The mapper marks the result Persistent, since it was loaded from the database.
                Idioma idioma = objectDataBaseToObject(sisIdiomaDataBase);
                return idioma;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the object's own IsValid() result; on failure it also adds a general error under
        /// an empty field name, which the caller can read back from the Idioma.
        /// </summary>
        public bool isValidIdioma(Idioma idioma)
        {
            bool isValid = idioma.IsValid();
            if (!isValid)
            {
                idioma.AddExternalError(String.Empty, "Objeto inválido");
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// An invalid Idioma makes this return quietly with no database call and no exception,
        /// unlike writeIdioma; the errors added by isValidIdioma are the only sign.
        /// </summary>
        public void updateIdioma(Idioma idioma)
        {                        
            if (isValidIdioma(idioma))
            {
                try
                {
                    // The transaction is opened before the record is built, so a failure while
                    // mapping also ends up in the rollback below.
                    getInstance().beginTransaction();
                    Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = objectToObjectDataBase(idioma);
                    sisIdiomaDataBase.update();
                    getInstance().commitTransaction();

                    // The state is set only after the commit succeeds, so a failed update leaves
                    // the object's earlier state as it was.
                    idioma.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pEx.Message, pEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }           
            }
        }
        /// <summary>
        /// Inserts a new row. An invalid object raises an OrathorException with no message, and the
        /// details stay in the Idioma's errors.
        /// </summary>
        public void writeIdioma(Idioma idioma)
        {
            if (isValidIdioma(idioma))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = objectToObjectDataBase(idioma);
                    sisIdiomaDataBase.write();
                    getInstance().commitTransaction();

                    idioma.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pEx.Message, pEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                throw new OrathorException();
            }
        }
        /// <summary>
        /// Deletes by code alone, with no check that the row exists first.
        /// </summary>
        public void deleteIdioma(String codigo)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
                sisIdiomaDataBase.setSI_Idioma(codigo);
                sisIdiomaDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = pEx.PropagateToUI ? ActionOnCatch.TODO : ActionOnCatch.UndoTodo;
                throw new OrathorException(pEx.Message, pEx, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        public void deleteIdioma(Idioma idioma)
        {
            try
            {
                this.deleteIdioma(idioma.Codigo);
                idioma.setDeleted();
            }
            catch (OrathorException nsEx)
            {
                if (nsEx.Action == ActionOnCatch.TODO)
                {
                    idioma.AddExternalError("Codigo", nsEx.Message);
                }
                throw nsEx;
            }
        }

        /// <summary>
        /// Tries to lock the row for this Idioma and reports the outcome as a LockingResult, not an
        /// exception, for the usual lock outcomes. The bUpdate flag is not read here.
        /// </summary>
        public LockingResult lockIdioma(Idioma idioma, bool bUpdate)
        {
            // Stays LockError only if none of the branches below assigns a result.
            LockingResult lockResult = LockingResult.LockError;

            try
            {
                getInstance().beginTransaction();
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = objectToObjectDataBase(idioma);
                // When the lock succeeds, no commit or rollback happens here, so the transaction
                // opened above is still open when the method returns.
                if (!sisIdiomaDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    // After the rollback, a second lookup tells the two failures apart. A row that
                    // is gone gives LockDeleted, and one that still exists but could not be locked
                    // gives LockLocked.
                    if (!this.existsIdioma(idioma.Codigo))
                    {
                        lockResult = LockingResult.LockDeleted;
                    }
                    else
                    {
                        lockResult = LockingResult.LockLocked;
                    }
                }
                else
                {
                    lockResult = LockingResult.LockSuccessful;
                }
            }
            catch (PersistenceException pEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (OrathorException nsEx)
            {
                this.getInstance().rollbackTransaction();
                // An OrathorException can come from the existsIdioma call above. One whose message
                // contains this code is reported as LockLocked; any other is wrapped and rethrown.
                if (!nsEx.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(nsEx.Message, nsEx);
                }
                else
                {
                    lockResult = LockingResult.LockLocked;
                }
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockResult;
        }
        /// <summary>
        /// Busca en un contenedor por descripción
        /// </summary>
        /// <returns>Retorna el contenedor de idiomas en función del criterio de búsqueda</returns>
        public BusinessContainer<Idioma> readIdioma(string searchText, int rows)
        {
            try
            {                             
                Persistence.SysConfiguration.SisIdiomaDataBaseContainer sisIdiomaDataBaseContainer = new Persistence.SysConfiguration.SisIdiomaDataBaseContainer(dataBaseAccess);
                // The searchText and rows values are passed straight to readByDesc, which decides
                // how matches are found and how many come back.
                sisIdiomaDataBaseContainer.readByDesc(searchText,rows);
                BusinessContainer<Idioma> idiomaContainer = new BusinessContainer<Idioma>();

                foreach (Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase in sisIdiomaDataBaseContainer)
                {
                    // Each row is mapped on its own, so every Idioma in the container is marked
                    // Persistent.
                    idiomaContainer.Add(objectDataBaseToObject(sisIdiomaDataBase));
                }
                return idiomaContainer;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Busca en un contenedor por descripción
        /// </summary>
        /// <returns>Retorna los datos de los idiomas en función del criterio de búsqueda</returns>
        public String[][] getIdiomaByDesc(string searchText, int rows)
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBaseContainer sisIdiomaDataBaseContainer = new Persistence.SysConfiguration.SisIdiomaDataBaseContainer(dataBaseAccess);
                sisIdiomaDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from the container's Count before the loop, and each
                // pass fills the next slot. For example, three matches give String[3][], and each
                // inner array has six entries.
                String[][] elementos = new String[sisIdiomaDataBaseContainer.Count][];
                Int32 cont = 0;
                foreach (Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase in sisIdiomaDataBaseContainer)
                {
                    // The column order is fixed: code, name, description, date format, decimal
                    // point, thousands separator. Callers index by this order.
                    String[] elementos2 = { sisIdiomaDataBase.getSI_Idioma(), sisIdiomaDataBase.getSI_Nombre(), sisIdiomaDataBase.getSI_Descripcion(), sisIdiomaDataBase.getSI_FormatoFecha(), sisIdiomaDataBase.getSI_PuntoDecimal(), sisIdiomaDataBase.getSI_PuntoMillar() };
                    elementos[cont] = elementos2;
                    cont += 1;
                }
                return elementos;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Devuelve los códigos de todos los idiomas
        /// </summary>
        /// <returns>Retorna los códigos de idioma</returns>
        public String[][] getKeysIdioma()
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBaseContainer sisIdiomaDataBaseContainer = new Persistence.SysConfiguration.SisIdiomaDataBaseContainer(dataBaseAccess);
                // This reuses readByDesc with String.Empty and 0 instead of a separate query, so
                // which codes come back depends on how readByDesc handles those values.
                sisIdiomaDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] elementos = new String[sisIdiomaDataBaseContainer.Count][];
                Int32 cont = 0;
                foreach (Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase in sisIdiomaDataBaseContainer)
                {

                    // Each inner array holds one element, the language code, so callers read
                    // row[0].
                    String[] elementos2 = { sisIdiomaDataBase.getSI_Idioma() };
                    elementos[cont] = elementos2;
                    cont += 1;
                }
                return elementos;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region ObjectTranformation

        /// <summary>
        /// Builds a new Idioma from a loaded record and marks it Persistent. Both readIdioma
        /// overloads, readIdiomaPagination and getIdiomaUsuario rely on this mark.
        /// </summary>
        private Idioma objectDataBaseToObject(Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase)
        {
            Idioma idioma = new Idioma();
            idioma.Codigo = sisIdiomaDataBase.getSI_Idioma();
            idioma.Nombre = sisIdiomaDataBase.getSI_Nombre();
            idioma.Descripcion = sisIdiomaDataBase.getSI_Descripcion();
            idioma.FormatoFecha = sisIdiomaDataBase.getSI_FormatoFecha();
            idioma.PuntoDecimal = sisIdiomaDataBase.getSI_PuntoDecimal();
            idioma.PuntoMillar = sisIdiomaDataBase.getSI_PuntoMillar();            
            idioma.PersistenceState = PersistenceStateEnum.Persistent;
            return idioma;
        }
        /// <summary>
        /// Builds a new record bound to dataBaseAccess with all six fields copied. It does not
        /// touch the Idioma's PersistenceState, so callers set it after saving.
        /// </summary>
        private Persistence.SysConfiguration.SisIdiomaDataBase objectToObjectDataBase(Idioma idioma)
        {
            Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
            sisIdiomaDataBase.setSI_Idioma(idioma.Codigo);
            sisIdiomaDataBase.setSI_Nombre(idioma.Nombre);
            sisIdiomaDataBase.setSI_Descripcion(idioma.Descripcion);
            sisIdiomaDataBase.setSI_FormatoFecha(idioma.FormatoFecha);
            sisIdiomaDataBase.setSI_PuntoDecimal(idioma.PuntoDecimal);
            sisIdiomaDataBase.setSI_PuntoMillar(idioma.PuntoMillar);
            return sisIdiomaDataBase;
        }

        /// <summary>
        /// Devuelve el número de idiomas de la tabla 
        /// </summary>
        /// <returns> retorna el número de idiomas de la entidad </returns>
        /// <exception cref="OrathorException">Se produce un error durante la consulta</exception>
        public int countIdioma(string searchText)
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
                // Counts on a fresh record, with searchText passed as is. It takes the same
                // searchText argument as readIdiomaPagination.
                return sisIdiomaDataBase.count(searchText);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee de la base de datos los registros que contienen los identificadores que comprenden entre begin y end
        /// </summary>
        /// <param name="begin">Identificador inicial</param>
        /// <param name="end">Identificador final</param>
        /// <returns> retorna  el contenedor del criterio de búsqueda por Id</returns>
        /// <exception cref="OrathorException">Se produce un error durante la consulta</exception>
        public BusinessContainer<Idioma> readIdiomaPagination(string searchText, int begin, int end)
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBaseContainer sisIdiomaDataBaseContainer = new Persistence.SysConfiguration.SisIdiomaDataBaseContainer(dataBaseAccess);
                // The begin and end bounds go to readPagination unchanged; their meaning and
                // whether they are inclusive are decided there.
                sisIdiomaDataBaseContainer.readPagination(searchText, begin, end);
                BusinessContainer<Idioma> idiomaContainer = new BusinessContainer<Idioma>();

                foreach (Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase in sisIdiomaDataBaseContainer)
                {
                    idiomaContainer.Add(objectDataBaseToObject(sisIdiomaDataBase));
                }
                return idiomaContainer;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Finds the language tied to a user, or returns null when read() finds no row.
        /// </summary>
        public Idioma getIdiomaUsuario(string usuario)
        {
            try
            {
                Persistence.SysConfiguration.SisIdiomaDataBase sisIdiomaDataBase = new Persistence.SysConfiguration.SisIdiomaDataBase(dataBaseAccess);
                // The user-based lookup is set up on the record first, and then read() runs it;
                // the order matters because read() uses what this call set.
                sisIdiomaDataBase.getIdiomaUsuario(usuario);
                if (!sisIdiomaDataBase.read())
                {
                    return null;
                }
                Idioma idioma = objectDataBaseToObject(sisIdiomaDataBase);
                return idioma;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion
    }
}
