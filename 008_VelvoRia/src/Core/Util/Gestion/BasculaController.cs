/*
 * Connects Bascula and BasculaSub business objects to their Net10BasculasDataBase and
 * Net10BasculasSDDataBase persistence rows for existence checks, counts, reads, writes, updates,
 * deletes, row locks and list reads. Each operation builds a fresh persistence object from
 * dataBaseAccess and sets either its key or all of its fields through the private converters. It
 * then calls the row or container method and maps any results back with objectDataBaseToObject,
 * which marks them NoModified. Writes, updates, deletes and locks run inside a transaction that is
 * opened, committed or rolled back through getInstance(), and validation runs before any
 * transaction starts. Failures from the persistence layer or from elsewhere are rethrown as
 * OrathorException, keeping the original message and passing the original exception as the inner
 * exception.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Core.Util.Gestion
{
    /// <summary>
    /// Declares no fields of its own. The dataBaseAccess and getInstance() used throughout come
    /// from BaseController, and each call builds new persistence objects.
    /// </summary>
    internal class BasculaController : BaseController
    {
        #region Constructors
        /// <summary>
        /// Passes both arguments straight to BaseController and does nothing else.
        /// </summary>
        public BasculaController(DataBaseAccess dataBaseAccess, Core.Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }

        #endregion

        #region Crear objeto

        /// <summary>
        /// Returns a new, empty Bascula without touching the database. It is stored only when
        /// passed to writeBascula.
        /// </summary>
        public Core.Gestion.Bascula createBascula()
        {
            return new Core.Gestion.Bascula();
        }

        #endregion

        #region Exists

        /// <summary>
        /// Checks by the object's Codigo only, so the other fields play no part. Any failure
        /// arrives already wrapped by the string overload.
        /// </summary>
        public bool existsBascula(Core.Gestion.Bascula bascula)
        {
            return existsBascula(bascula.Codigo);
        }

        /// <summary>
        /// Sets only the key on a new row object and asks it whether that key is stored.
        /// PersistenceException and any other exception are both wrapped in OrathorException with
        /// the same message.
        /// </summary>
        public bool existsBascula(string codBascula)
        {
            try
            {
                Persistence.Gestion.Net10BasculasDataBase basDB = new Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
                basDB.setBasCodigo(codBascula);
                return basDB.exists();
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

        #endregion

        #region countBascula
        /// <summary>
        /// Hands the raw searchText to the persistence row. How the text filters rows is decided
        /// there.
        /// </summary>
        public int countBascula(string searchText)
        {
            try
            {
                Persistence.Gestion.Net10BasculasDataBase basDB
                    = new Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
                return basDB.count(searchText);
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
        #endregion

        #region Read

        /// <summary>
        /// Returns null instead of throwing when no row has this code, so callers must test the
        /// result. A found row is converted with every field copied and its state set to
        /// NoModified.
        /// </summary>
        public Core.Gestion.Bascula readBascula(string codBascula)
        {

            try
            {
                Persistence.Gestion.Net10BasculasDataBase basDB
                    = new Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
                basDB.setBasCodigo(codBascula);
                if (!basDB.read())
                {
                    return null;
                }
                else
                {
                    Core.Gestion.Bascula bas = objectDataBaseToObject(basDB);
                    return bas;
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

        #endregion

        #region Write, update

        /// <summary>
        /// Clears external errors left by earlier checks first, so errors from a previous call do
        /// not linger. The company lookup runs only if the object's own IsValid passes. When that
        /// company does not exist, an error is attached to the Empresa field and false is returned.
        /// </summary>
        public bool isValidBascula(Core.Gestion.Bascula objBascula)
        {
            objBascula.CleanExternalErrors();
            if (objBascula.IsValid())
            {
                if (getInstance().existsEmpresaOrathor(objBascula.Empresa))
                {
                    return true;
                }
                else
                {
                    objBascula.AddExternalError("Empresa", "El código de empresa no existe");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Validates before opening a transaction, so an invalid object never starts one. The state
        /// becomes NoModified only after the commit. On any failure the transaction is rolled back,
        /// the state is left as it was, and the error is rethrown wrapped.
        /// </summary>
        public void updateBascula(Core.Gestion.Bascula bascula)
        {
            if (isValidBascula(bascula))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.Gestion.Net10BasculasDataBase basDB = objectToObjectDataBase(bascula);
                    basDB.update();
                    getInstance().commitTransaction();
                    bascula.PersistenceState = PersistenceStateEnum.NoModified;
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
                // Adds a general error with an empty field name and throws an OrathorException
                // with no message. The caller must read the details from the object's errors.
                bascula.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Follows the same flow as updateBascula but calls write on the row, with identical
        /// validation, transaction and state handling.
        /// </summary>
        public void writeBascula(Core.Gestion.Bascula bascula)
        {
            if (isValidBascula(bascula))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.Gestion.Net10BasculasDataBase basDB = objectToObjectDataBase(bascula);
                    basDB.write();
                    getInstance().commitTransaction();
                    bascula.PersistenceState = PersistenceStateEnum.NoModified;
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
                bascula.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes by key inside its own transaction. Any failure rolls back and is rethrown as
        /// OrathorException.
        /// </summary>
        public void deleteBascula(string codBascula)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.Gestion.Net10BasculasDataBase basDB
                    = new Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
                basDB.setBasCodigo(codBascula);
                basDB.delete();
                getInstance().commitTransaction();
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

        /// <summary>
        /// setDeleted runs only if the delete returned without throwing. When the wrapped error
        /// carries the BusinessKeysError action, its message is attached to the Codigo field before
        /// the exception is rethrown.
        /// </summary>
        public void deleteBascula(Core.Gestion.Bascula objBascula)
        {
            try
            {
                deleteBascula(objBascula.Codigo);
                objBascula.setDeleted();
            }
            catch (OrathorException e)
            {
                if (e.Action == ActionOnCatch.BusinessKeysError)
                {
                    objBascula.AddExternalError("Codigo", e.Message);
                }
                throw e;
            }
        }

        #endregion

        #region Lock

        /// <summary>
        /// Tries to lock the row for this Codigo and reports busy or missing rows as a
        /// LockingResult instead of throwing. On success the transaction started here stays open,
        /// so committing or rolling it back is left to later calls. When Lock returns false the
        /// transaction is rolled back first, and existsBascula then tells NotExists apart from
        /// Locked.
        /// </summary>
        public LockingResult lockBascula(Core.Gestion.Bascula objBasculaParam, bool bUpdate)
        {
            LockingResult retVal = LockingResult.OracleLockingError;
            try
            {
                getInstance().beginTransaction();
                Persistence.Gestion.Net10BasculasDataBase basDataBase
                    = new Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
                basDataBase.setBasCodigo(objBasculaParam.Codigo);
                if (basDataBase.Lock())
                {
                    retVal = LockingResult.Successful;
                }
                else
                {
                    getInstance().rollbackTransaction();
                    // Runs after the rollback, outside the lock transaction.
                    if (!existsBascula(objBasculaParam.Codigo))
                    {
                        retVal = LockingResult.NotExists;
                    }
                    else
                    {
                        retVal = LockingResult.Locked;
                    }
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException exc)
            {
                // Failures from existsBascula arrive as OrathorException and land here. A message
                // containing ORA-00054 becomes Locked, while any other message is wrapped again
                // and thrown.
                getInstance().rollbackTransaction();
                if (!exc.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(exc.Message, exc);
                }
                retVal = LockingResult.Locked;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return retVal;
        }

        #endregion

        #region Browse

        /// <summary>
        /// Reads every row of the given tipo and converts each in the order the container yields
        /// them. An empty result gives an empty container, not null.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.Bascula> readBasculasTipo(string tipo)
        {
            try
            {
                Persistence.Gestion.Net10BasculasDataBaseContainer basDataBaseContainer
                    = new Persistence.Gestion.Net10BasculasDataBaseContainer(dataBaseAccess);
                basDataBaseContainer.readByTipo(tipo);
                Core.BusinessContainer<Core.Gestion.Bascula> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.Bascula>();

                foreach (Persistence.Gestion.Net10BasculasDataBase net10BasculasDataBase in basDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(net10BasculasDataBase));
                }
                return businessContainer;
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
        /// Passes searchText and rows unchanged to readByDesc. The converted list keeps the
        /// container's order.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.Bascula> readBasculas(string searchText, int rows)
        {

            try
            {
                VelvoRia.Persistence.Gestion.Net10BasculasDataBaseContainer basDataBaseContainer
                    = new Persistence.Gestion.Net10BasculasDataBaseContainer(dataBaseAccess);
                basDataBaseContainer.readByDesc(searchText, rows);
                Core.BusinessContainer<Core.Gestion.Bascula> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.Bascula>();

                foreach (Persistence.Gestion.Net10BasculasDataBase bas in basDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(bas));
                }
                return businessContainer;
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
        /// Passes begin and end unchanged to readPagination, so their meaning and bounds are set by
        /// the persistence container.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.Bascula> readBasculaPagination(string searchText, int begin, int end)
        {

            try
            {
                VelvoRia.Persistence.Gestion.Net10BasculasDataBaseContainer basDataBaseContainer
                    = new VelvoRia.Persistence.Gestion.Net10BasculasDataBaseContainer(dataBaseAccess);
                basDataBaseContainer.readPagination(searchText, begin, end);
                Core.BusinessContainer<Core.Gestion.Bascula> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.Bascula>();

                foreach (Persistence.Gestion.Net10BasculasDataBase bas in basDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(bas));
                }
                return businessContainer;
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

        #endregion

        #region Object, ObjectDataBase parsing

        /// <summary>
        /// Copies the five columns into a new Bascula and marks it NoModified, so a freshly read
        /// object does not count as having pending changes.
        /// </summary>
        private Core.Gestion.Bascula objectDataBaseToObject(Persistence.Gestion.Net10BasculasDataBase basculaDataBase)
        {
            Core.Gestion.Bascula object_ = new VelvoRia.Core.Gestion.Bascula();

            object_.Codigo = basculaDataBase.getBasCodigo();
            object_.Nombre = basculaDataBase.getBasNombre();
            object_.Tipo = basculaDataBase.getBasTipo();
            object_.Empresa = basculaDataBase.getBasEmpresa();
            object_.Ruta = basculaDataBase.getBasRuta();
            object_.PersistenceState = PersistenceStateEnum.NoModified;

            return object_;

        }

        /// <summary>
        /// Builds a row object carrying all five fields for write and update, with the key taken
        /// from Codigo as in the single-key lookups.
        /// </summary>
        private Persistence.Gestion.Net10BasculasDataBase objectToObjectDataBase(Core.Gestion.Bascula bascula)
        {
            Persistence.Gestion.Net10BasculasDataBase basDB = new VelvoRia.Persistence.Gestion.Net10BasculasDataBase(dataBaseAccess);
            basDB.setBasCodigo(bascula.Codigo);
            basDB.setBasNombre(bascula.Nombre);
            basDB.setBasTipo(bascula.Tipo);
            basDB.setBasEmpresa(bascula.Empresa);
            basDB.setBasRuta(bascula.Ruta);
            return basDB;
        }
        #endregion

        #region BasculasSubdirectorio
        /// <summary>
        /// The subdirectory key has two parts, the Bascula code and the subdirectory code, and both
        /// are set before exists is asked.
        /// </summary>
        public bool existsBasculaSub(string codigo, string codSubdirectorio)
        {
            try
            {
                Persistence.Gestion.Net10BasculasSDDataBase basSD = new Persistence.Gestion.Net10BasculasSDDataBase(dataBaseAccess);
                basSD.setBASCODIGO(codigo);
                basSD.setBASSDCOD(codSubdirectorio);
                return basSD.exists();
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
        /// Works like readBascula but with the two-part key. It returns null when no row matches
        /// and otherwise a converted BasculaSub marked NoModified.
        /// </summary>
        public Core.Gestion.BasculaSub readBasculaSub(string codigo, string codSubdirectorio)
        {

            try
            {
                Persistence.Gestion.Net10BasculasSDDataBase basSD
                    = new Persistence.Gestion.Net10BasculasSDDataBase(dataBaseAccess);
                basSD.setBASCODIGO(codigo);
                basSD.setBASSDCOD(codSubdirectorio);
                if (!basSD.read())
                {
                    return null;
                }
                else
                {
                    Core.Gestion.BasculaSub bas = objectDataBaseToObject(basSD);
                    return bas;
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
        /// Validates with isValidBasculaSub before opening the transaction. The state is set to
        /// NoModified only after the commit, and failures roll back and are rethrown wrapped.
        /// </summary>
        public void updateBasculaSub(Core.Gestion.BasculaSub basculaSub)
        {
            if (isValidBasculaSub(basculaSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.Gestion.Net10BasculasSDDataBase basCliDB = objectToObjectDataBase(basculaSub);
                    basCliDB.update();
                    getInstance().commitTransaction();
                    basculaSub.PersistenceState = PersistenceStateEnum.NoModified;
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
                basculaSub.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Write counterpart of updateBasculaSub, with the same validation, transaction and error
        /// handling.
        /// </summary>
        public void writeBasculaSub(Core.Gestion.BasculaSub basculaSub)
        {
            if (isValidBasculaSub(basculaSub))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.Gestion.Net10BasculasSDDataBase basSDDB = objectToObjectDataBase(basculaSub);
                    basSDDB.write();
                    getInstance().commitTransaction();
                    basculaSub.PersistenceState = PersistenceStateEnum.NoModified;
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
                basculaSub.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }
        /// <summary>
        /// For TipoArchivo AGL or HOR both origin codes are required. For example, AGL with an
        /// empty CodigoOrigen and a filled SDCodigoOrigen adds one error on CodigoOrigen. Other
        /// types skip these checks. TipoArchivo, and for those two types both origin codes, must
        /// not be null, since Equals is called on them. No company lookup is done here, unlike
        /// isValidBascula.
        /// </summary>
        public bool isValidBasculaSub(Core.Gestion.BasculaSub basculaSub)
        {
            basculaSub.CleanExternalErrors();
            if (basculaSub.TipoArchivo.Equals("AGL") || basculaSub.TipoArchivo.Equals("HOR"))
            {
                if (basculaSub.CodigoOrigen.Equals(string.Empty))
                {
                    basculaSub.AddExternalError("CodigoOrigen", "Debe ingresar el código de báscula origen");
                }
                if (basculaSub.SDCodigoOrigen.Equals(string.Empty))
                {
                    basculaSub.AddExternalError("SDCodigoOrigen", "Debe ingresa el código de subdirectorio origen");
                }
            }
            // The result comes from the object's own IsValid, which is called after the origin
            // errors are recorded on the object.
            return basculaSub.IsValid();
        }


        /// <summary>
        /// Deletes by the two-part key in its own transaction. Failures roll back and are rethrown
        /// as OrathorException.
        /// </summary>
        public void deleteBasculaSub(string codigo, string codSubdirectorio)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.Gestion.Net10BasculasSDDataBase basSDDB
                    = new Persistence.Gestion.Net10BasculasSDDataBase(dataBaseAccess);
                basSDDB.setBASCODIGO(codigo);
                basSDDB.setBASSDCOD(codSubdirectorio);
                basSDDB.delete();
                getInstance().commitTransaction();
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


        /// <summary>
        /// Has no catch, so setDeleted runs only when the delete succeeded and any OrathorException
        /// reaches the caller unchanged. No field error is attached, unlike in deleteBascula.
        /// </summary>
        public void deleteBasculaSub(Core.Gestion.BasculaSub basculaSub)
        {
            deleteBasculaSub(basculaSub.CodBascula, basculaSub.CodSubdirectorio);
            basculaSub.setDeleted();
        }

        #endregion

        #region Locking

        /// <summary>
        /// Follows the same outcome rules as lockBascula, but builds the row object from all fields
        /// through objectToObjectDataBase rather than from the key alone. On success the
        /// transaction stays open. When Lock returns false, the transaction is rolled back and
        /// existsBasculaSub decides between NotExists and Locked.
        /// </summary>
        public LockingResult lockBasculaSub(Core.Gestion.BasculaSub basculaSub, bool bUpdate)
        {
            LockingResult retVal = LockingResult.OracleLockingError;
            try
            {
                getInstance().beginTransaction();
                Persistence.Gestion.Net10BasculasSDDataBase basSD = objectToObjectDataBase(basculaSub);
                if (basSD.Lock())
                {
                    retVal = LockingResult.Successful;
                }
                else
                {
                    getInstance().rollbackTransaction();
                    if (!existsBasculaSub(basculaSub.CodBascula, basculaSub.CodSubdirectorio))
                    {
                        retVal = LockingResult.NotExists;
                    }
                    else
                    {
                        retVal = LockingResult.Locked;
                    }
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException exc)
            {
                // Maps a message containing ORA-00054 to Locked. Other OrathorException failures,
                // including those from existsBasculaSub, are wrapped and rethrown.
                getInstance().rollbackTransaction();
                if (!exc.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(exc.Message, exc);
                }
                retVal = LockingResult.Locked;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return retVal;
        }

        #endregion

        #region Browse

        /// <summary>
        /// Passes searchText and rows unchanged to the subdirectory container's readByDesc. Each
        /// row is converted without the name and cost-center lookups that readBasculaSubDirectorios
        /// adds.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.BasculaSub> readBasculaSub(string searchText, int rows)
        {

            try
            {
                Persistence.Gestion.Net10BasculasSDDataBaseContainer basSDDataBaseContainer
                    = new Persistence.Gestion.Net10BasculasSDDataBaseContainer(dataBaseAccess);
                basSDDataBaseContainer.readByDesc(searchText, rows);
                Core.BusinessContainer<Core.Gestion.BasculaSub> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.BasculaSub>();

                foreach (Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase in basSDDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(net10BasculasSDDataBase));
                }
                return businessContainer;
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
        /// Lists the subdirectories of one Bascula and adds data that is not in their rows:
        /// NombreBascula from the passed object and DesCentroCostos from a cost-center read. That
        /// read runs once per row, so n subdirectories cost n extra lookups.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.BasculaSub>
            readBasculaSubDirectorios(Core.Gestion.Bascula bascula)
        {
            try
            {
                Core.Gestion.BasculaSub basSD = new VelvoRia.Core.Gestion.BasculaSub();
                Core.Gestion.CentroCostos cc = new VelvoRia.Core.Gestion.CentroCostos();

                VelvoRia.Persistence.Gestion.Net10BasculasSDDataBaseContainer basSDDataBaseContainer
                    = new VelvoRia.Persistence.Gestion.Net10BasculasSDDataBaseContainer(dataBaseAccess);
                basSDDataBaseContainer.readByBascula(bascula.Codigo);

                VelvoRia.Core.BusinessContainer<Core.Gestion.BasculaSub> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.BasculaSub>();

                foreach (VelvoRia.Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase in basSDDataBaseContainer)
                {
                    basSD = objectDataBaseToObject(net10BasculasSDDataBase);
                    basSD.NombreBascula = bascula.Nombre;

                    // When readCentroCostos returns null, DesCentroCostos keeps whatever value the
                    // converted BasculaSub was created with.
                    cc = getInstance().readCentroCostos(basSD.CodCentroCostos);
                    if (cc != null)
                    {
                        basSD.DesCentroCostos = cc.DescPrimerNivel;
                    }
                    businessContainer.Add(basSD);
                }
                return businessContainer;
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
        /// Filters by the Bascula code and the given tipo. Unlike the one-argument overload, it
        /// leaves NombreBascula and DesCentroCostos unfilled.
        /// </summary>
        public Core.BusinessContainer<Core.Gestion.BasculaSub>
            readBasculaSubDirectorios(Core.Gestion.Bascula bascula, string tipo)
        {
            try
            {
                Core.Gestion.BasculaSub basSD = new VelvoRia.Core.Gestion.BasculaSub();

                VelvoRia.Persistence.Gestion.Net10BasculasSDDataBaseContainer basSDDataBaseContainer
                    = new VelvoRia.Persistence.Gestion.Net10BasculasSDDataBaseContainer(dataBaseAccess);
                basSDDataBaseContainer.readByBasculaTipoSubD(bascula.Codigo, tipo);

                VelvoRia.Core.BusinessContainer<Core.Gestion.BasculaSub> businessContainer
                    = new Core.BusinessContainer<Core.Gestion.BasculaSub>();

                foreach (VelvoRia.Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase in basSDDataBaseContainer)
                {
                    basSD = objectDataBaseToObject(net10BasculasSDDataBase);
                    businessContainer.Add(basSD);
                }
                return businessContainer;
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
        /// Returns the CodCentroCostos of the first row that readByBasculaSubD yields for the
        /// origin pair, or an empty string when there is none. Later rows are ignored because the
        /// loop returns on its first pass.
        /// </summary>
        public String readCCPlanta(String codBasculaOri, String codSDOri)
        {
            try
            {
                Core.Gestion.BasculaSub basSD = new VelvoRia.Core.Gestion.BasculaSub();

                Persistence.Gestion.Net10BasculasSDDataBaseContainer basSDDataBaseContainer
                    = new Persistence.Gestion.Net10BasculasSDDataBaseContainer(dataBaseAccess);
                basSDDataBaseContainer.readByBasculaSubD(codBasculaOri, codSDOri);

                Core.BusinessContainer<Core.Gestion.BasculaSub>
                    businessContainer = new Core.BusinessContainer<Core.Gestion.BasculaSub>();

                foreach (Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase in basSDDataBaseContainer)
                {
                    basSD = objectDataBaseToObject(net10BasculasSDDataBase);
                    return basSD.CodCentroCostos;
                }
                return String.Empty;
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

        #endregion

        #region Object, ObjectDataBase parsing

        /// <summary>
        /// Copies each column into a new BasculaSub and marks it NoModified. FacturaEnB is true
        /// only for the exact value S, so N, any other text or a lowercase s all give false.
        /// </summary>
        private Core.Gestion.BasculaSub objectDataBaseToObject(Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase)
        {
            Core.Gestion.BasculaSub object_ = new VelvoRia.Core.Gestion.BasculaSub();

            object_.CodBascula = net10BasculasSDDataBase.getBASCODIGO();
            object_.CodSubdirectorio = net10BasculasSDDataBase.getBASSDCOD();
            object_.DesSubdirectorio = net10BasculasSDDataBase.getBASSDDESC();
            object_.TipoArchivo = net10BasculasSDDataBase.getBASSDTIPO();
            object_.CodCentroCostos = net10BasculasSDDataBase.getBASSDCC();
            object_.CodCliente = net10BasculasSDDataBase.getBASSDCLIENTE();
            object_.FacturaEnB = net10BasculasSDDataBase.getBASSDFACB().Equals("S") ? true : false;
            object_.CodigoOrigen = net10BasculasSDDataBase.getBASCODIGOORIGEN();
            object_.SDCodigoOrigen = net10BasculasSDDataBase.getBASSDCODORIGEN();
            object_.Empresas = net10BasculasSDDataBase.getBASSDEMPB();

            object_.PersistenceState = PersistenceStateEnum.NoModified;
            return object_;
        }

        /// <summary>
        /// Reverses the converter above. FacturaEnB is written only as S or N, so a row read with s
        /// is stored back as N after an update.
        /// </summary>
        private Persistence.Gestion.Net10BasculasSDDataBase objectToObjectDataBase(Core.Gestion.BasculaSub basculaSub)
        {
            Persistence.Gestion.Net10BasculasSDDataBase net10BasculasSDDataBase = new Persistence.Gestion.Net10BasculasSDDataBase(dataBaseAccess);
            net10BasculasSDDataBase.setBASCODIGO(basculaSub.CodBascula);
            net10BasculasSDDataBase.setBASSDCOD(basculaSub.CodSubdirectorio);
            net10BasculasSDDataBase.setBASSDDESC(basculaSub.DesSubdirectorio);
            net10BasculasSDDataBase.setBASSDTIPO(basculaSub.TipoArchivo);
            net10BasculasSDDataBase.setBASSDCC(basculaSub.CodCentroCostos);
            net10BasculasSDDataBase.setBASSDCLIENTE(basculaSub.CodCliente);
            net10BasculasSDDataBase.setBASSDFACB(basculaSub.FacturaEnB ? "S" : "N");
            net10BasculasSDDataBase.setBASCODIGOORIGEN(basculaSub.CodigoOrigen);
            net10BasculasSDDataBase.setBASSDCODORIGEN(basculaSub.SDCodigoOrigen);
            net10BasculasSDDataBase.setBASSDEMPB(basculaSub.Empresas);

            return net10BasculasSDDataBase;
        }
        #endregion

    }
}
