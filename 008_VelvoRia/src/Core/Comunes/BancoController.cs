namespace VelvoRia.Core.Comunes {
    using System;
    using System.Collections;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Comunes;
    using VelvoRia.Utils.Enums;

    /// <summary>
    /// Controller class for the BusinessObjects.Comunes.Banco
    /// </summary>
    internal class BancoController : BaseController {

        #region Public methods.

        public BancoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) {
        }

        public Banco createBanco() {
            return new Banco();
        }

        /// <summary>
        /// Any failure, from the database or elsewhere, is wrapped in an OrathorException, so
        /// callers handle a single exception type.
        /// </summary>
        public Boolean existsBanco(String codigo) {
            BancoDataBase bancoDataBase;

            try {
                // We build the corresponding Persistence object
                bancoDataBase = new BancoDataBase(dataBaseAccess);
                bancoDataBase.setBancod(codigo);

                // We call the Persistence's exists method
                return bancoDataBase.exists();
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Delegates to the object's own IsValid. updateBanco and writeBanco do nothing when this
        /// returns false.
        /// </summary>
        public Boolean isValidBanco(Banco banco) {
            return banco.IsValid();
        }

        /// <summary>
        /// Returns null when no row has this code. Otherwise it returns the banco with its
        /// agencias, which come from a second query by the same code. No transaction is begun here,
        /// so the two reads are not wrapped in one.
        /// </summary>
        public Banco readBanco(String codBanco) {
            BancoDataBase bancoDataBase;
            Banco banco;

            try {
                // We build the corresponding Persistence object.
                bancoDataBase = new BancoDataBase(dataBaseAccess);
                bancoDataBase.setBancod(codBanco);

                // We call the read method.
                if (!bancoDataBase.read()) {
                    return null;
                }

                //make db object an object of the new class
                banco = objectDataBaseToObject(bancoDataBase);

                // Reading associated objects.
                banco.Agencias = readAgenciasByBanco(codBanco);

                return banco;

            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates an existing banco in its own transaction. It writes only the four banco fields
        /// and does not touch the banco's agencias. An invalid object is skipped without an
        /// exception, as in writeBanco, and PersistenceState becomes SAVED only after the commit.
        /// </summary>
        public void updateBanco(Banco banco) {
            BancoDataBase bancoDataBase;

            if (this.isValidBanco(banco)) {
                try {
                    // We start an Atomic transaction.
                    getInstance().beginTransaction();

                    // We build the corresponding Persistence object.
                    bancoDataBase = objectToObjectDataBase(banco);

                    // We call the Persistence update method.
                    bancoDataBase.update();

                    // We "commit" the previously started transaction.
                    getInstance().commitTransaction();

                    // We set the PersistenceState to bo instance.
                    banco.PersistenceState = PersistenceStateEnum.SAVED;
                } catch (PersistenceException pe) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                } catch (Exception e) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a new banco in its own transaction. An object that fails IsValid is not written
        /// and no exception is thrown, so the caller has to check the object to know nothing was
        /// stored. PersistenceState becomes SAVED only after the commit.
        /// </summary>
        public void writeBanco(Banco banco) {
            BancoDataBase bancoDataBase;
            ActionOnCatch actionOnCatch;

            if (this.isValidBanco(banco)) {
                try {
                    // We start an Atomic transaction.
                    getInstance().beginTransaction();

                    // Agregar items a insertar en BBDD
                    bancoDataBase = objectToObjectDataBase(banco);

                    // We call the Persistence write method.
                    bancoDataBase.write();

                    // We "commit" the previously started transaction.
                    getInstance().commitTransaction();

                    // We set the PersistenceState to the bo instance.
                    banco.PersistenceState = PersistenceStateEnum.SAVED;
                } catch (PersistenceException pe) {
                    // If we are here, there has been an error in the database.
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();

                    // We look if the error must be captured in the UI or propagated.
                    actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETURN_TO_LOGIC;

                    // We set the external errors from the database in BO error container.
                    if (pe.PropagateToUI) {
                        // Database errors flagged PropagateToUI are reported against the Codigo
                        // field with the same message the exception carries. The exception is
                        // thrown in either case.
                        banco.AddExternalError("Codigo", pe.Message);
                    }

                    // We throw an OrathorException.
                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                } catch (Exception e) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes the banco and every agencia with its code as one unit of work. A database error
        /// carries PROPAGATE or RETURN_TO_LOGIC according to PropagateToUI. Any other error is
        /// wrapped without an explicit action.
        /// </summary>
        public void deleteBanco(String codigo) {
            BancoDataBase bancoDataBase;
            AgenciaDataBaseContainer agenciaDataBaseContainer;
            ActionOnCatch actionOnCatch;

            try {
                // We start an Atomic transaction.
                getInstance().beginTransaction();

                // We build the corresponding objects.
                bancoDataBase = new BancoDataBase(dataBaseAccess);
                agenciaDataBaseContainer = new AgenciaDataBaseContainer(this.dataBaseAccess);

                // Branches are removed before their bank and inside the same transaction. A
                // failure on either delete rolls both back, so a bank is never left with only part
                // of its data removed.
                agenciaDataBaseContainer.deleteByBanco(codigo);
                bancoDataBase.setBancod(codigo);
                bancoDataBase.delete();

                // We "commit" the previously started transaction.
                getInstance().commitTransaction();
            } catch (PersistenceException pe) {
                // If we are here, there has been an error in the database.
                // We reject the previously started transaction.
                getInstance().rollbackTransaction();

                // We look if the error must be captured in the UI or propagated.
                actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETURN_TO_LOGIC;
                throw new OrathorException(pe.Message, pe, actionOnCatch);
            } catch (Exception e) {
                // We reject the previously started transaction.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// The object is marked deleted only once the delete by code has committed. If it fails,
        /// the object keeps its previous state and can still be saved or deleted again.
        /// </summary>
        public void deleteBanco(Banco banco) {
            try {
                this.deleteBanco(banco.Codigo);

                // We set the BO state, after committing and releasing the lock.
                banco.setDeleted();
            } catch (OrathorException oe) {
                // PROPAGATE errors are also attached to the Codigo field so they show on the
                // object. RETURN_TO_LOGIC errors are not attached. The exception is rethrown in
                // both cases.
                if (oe.Action == ActionOnCatch.PROPAGATE) {
                    banco.AddExternalError("Codigo", oe.Message);
                }
                throw oe;
            }
        }

        /// <summary>
        /// Tries to lock the banco row. On SUCCESSFUL the transaction begun here stays open, so the
        /// lock is held until the caller commits or rolls back. Every other outcome ends that
        /// transaction with a rollback before returning or throwing, so no lock is left behind on
        /// failure.
        /// </summary>
        public LockingResult lockBanco(Banco banco, Boolean bUpdate) {
            BancoDataBase bancoDataBase;
            LockingResult enmLockingResult = LockingResult.ERROR;

            try {
                //Going to lock, init transaction
                getInstance().beginTransaction();

                //Build corresponding BancoDataBase
                bancoDataBase = objectToObjectDataBase(banco);

                //try to lock
                if (!bancoDataBase.Lock()) {
                    //We should always release the lock so that we dont block
                    //the other transactions
                    getInstance().rollbackTransaction();

                    // This check runs after the rollback, outside the lock transaction. It
                    // separates a row that is gone (OBJECT_NO_LONGER_EXISTS) from one that is
                    // still there but could not be locked (OBJECT_MODIFIED_OUTSIDE).
                    if (!this.existsBanco(banco.Codigo)) {
                        enmLockingResult = LockingResult.OBJECT_NO_LONGER_EXISTS;
                    } else {
                        enmLockingResult = LockingResult.OBJECT_MODIFIED_OUTSIDE;
                    }
                } else {
                    enmLockingResult = LockingResult.SUCCESSFUL;
                }

            } catch (PersistenceException pe) {
                //We should always release the lock so that we dont block
                //the other transactions
                getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
            } catch (OrathorException oe) {
                getInstance().rollbackTransaction();

                //Check if the exception indicates table locking.
                if (oe.Message.Contains("ORA-00054")) {
                    //This means that the row is already locked. Therefore it cannot be locked.
                    enmLockingResult = LockingResult.OBJECT_MODIFIED_OUTSIDE;
                } else {
                    //the exception does not belong to locking mechanism
                    throw new OrathorException(oe.Message, oe);
                }
            } catch (Exception e) {
                //We should always release the lock so that we dont block
                //the other transactions
                getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }
            return enmLockingResult;
        }

        /// <summary>
        /// Turns the rows readByDesc returns for searchText and rows into Banco objects, each
        /// marked SAVED. Their agencias are not loaded here. An empty result gives an empty
        /// container, never null.
        /// </summary>
        public BusinessContainer<Banco> readBancos(String searchText, Int32 rows) {
            BancoDataBaseContainer bancoDataBaseContainer;
            BusinessContainer<Banco> bancos;

            try {
                // We build the corresponding BancoDataBaseContainer
                bancoDataBaseContainer = new BancoDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                bancoDataBaseContainer.readByDesc(searchText, rows);

                bancos = new BusinessContainer<Banco>();

                // We iterate the BancoDataBaseContainer to build the corresponding BancoContainer.
                IEnumerator bancosEnumeration = bancoDataBaseContainer.GetEnumerator();
                while (bancosEnumeration.MoveNext()) {
                    // Get the current BancoDataBase
                    BancoDataBase bancoDataBase = (BancoDataBase)bancosEnumeration.Current;

                    //Agregamos un Banco al BancoContainer
                    bancos.Add(objectDataBaseToObject(bancoDataBase));
                }

                return bancos;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lookup list with one row per matching banco, laid out as {code, denomination}. For
        /// example, two matches give a String[2][] whose rows each have length 2. No match gives a
        /// zero-length array, not null.
        /// </summary>
        public String[][] getBancoByDesc(String searchText, Int32 rows) {
            BancoDataBaseContainer bancoDataBaseContainer;
            String[][] bancos;

            try {
                // We build the corresponding BancoDataBaseContainer
                bancoDataBaseContainer = new BancoDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                bancoDataBaseContainer.readByDesc(searchText, rows);

                // Inicializo las columnas de la matriz
                bancos = new String[bancoDataBaseContainer.Count][];

                // We iterate the BancoDataBaseContainer to build the corresponding BancoContainer.
                Int32 contFila = 0;
                IEnumerator bancosEnumeration = bancoDataBaseContainer.GetEnumerator();
                while (bancosEnumeration.MoveNext()) {
                    // Get the current BancoDataBase
                    BancoDataBase bancoDataBase = (BancoDataBase)bancosEnumeration.Current;

                    //Inicializo las filas de la matriz
                    String[] banco = new String[2];

                    banco[0] = bancoDataBase.getBancod();
                    banco[1] = bancoDataBase.getBanden();

                    //Agregamos las filas
                    bancos[contFila] = banco;
                    contFila++;
                }

                return bancos;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Key list built from what readByDesc returns for an empty search text and a row count of
        /// 0. Each row is a one-element array holding only the code.
        /// </summary>
        public String[][] getKeysBanco() {
            BancoDataBaseContainer bancoDataBaseContainer;
            String[][] bancos;

            try {
                // We build the corresponding BancoDataBaseContainer
                bancoDataBaseContainer = new BancoDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                bancoDataBaseContainer.readByDesc(String.Empty, 0);

                // Inicializo las columnas de la matriz
                bancos = new String[bancoDataBaseContainer.Count][];

                // We iterate the BancoDataBaseContainer to build the corresponding BancoContainer.
                Int32 contFila = 0;
                IEnumerator bancosEnumeration = bancoDataBaseContainer.GetEnumerator();
                while (bancosEnumeration.MoveNext()) {
                    // Get the current BancoDataBase
                    BancoDataBase bancoDataBase = (BancoDataBase)bancosEnumeration.Current;

                    //Inicializo las filas de la matriz
                    String[] banco = new String[1];

                    banco[0] = bancoDataBase.getBancod();

                    //Agregamos las filas
                    bancos[contFila] = banco;
                    contFila++;
                }

                return bancos;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion Public methods.

        #region Private methods.

        /// <summary>
        /// Converts BancoDataBase to Banco.
        /// </summary>
        /// <param name="bancoDataBase">the corresponding DB object</param>
        /// <returns>a banco</returns>
        private Banco objectDataBaseToObject(BancoDataBase bancoDataBase) {
            // Objects built from a stored row are marked SAVED because they mirror what is already
            // in the database.
            Banco banco = new Banco();

            // Copy properties from Persistence object.
            banco.Codigo = (String)bancoDataBase.getBancod();
            banco.Denominacion = (String)bancoDataBase.getBanden();
            banco.CodPais = (String)bancoDataBase.getBanpais();
            banco.Bic = (String)bancoDataBase.getBanbic();

            // Set the PersistenceState
            banco.PersistenceState = PersistenceStateEnum.SAVED;

            //Return the new banco
            return banco;
        }

        /// <summary>
        /// Converts Banco to BancoDataBase.
        /// </summary>
        /// <param name="banco">a banco</param>
        /// <returns>the corresponding DB object</returns>
        private BancoDataBase objectToObjectDataBase(Banco banco) {
            // Always a fresh persistence object holding the four current banco values. Update,
            // write and lock all start from it, so a field added to Banco must be copied here to
            // reach the database.
            BancoDataBase bancoDataBase = new BancoDataBase(dataBaseAccess);

            // Copy properties from user interface to Persistence object.
            bancoDataBase.setBancod(banco.Codigo);
            bancoDataBase.setBanden(banco.Denominacion);
            bancoDataBase.setBanpais(banco.CodPais);
            bancoDataBase.setBanbic(banco.Bic);

            //Return the new BancoDataBase
            return bancoDataBase;
        }

        #region Agencia

        public Agencia createAgencia() {
            return new Agencia();
        }

        /// <summary>
        /// An agencia is identified by the bank code and the branch code together, so both parts of
        /// the key are set before the lookup.
        /// </summary>
        public Boolean existsAgencia(String bancod, String agecod) {
            AgenciaDataBase agenciaDataBase;

            try {
                // We build the corresponding Persistence object
                agenciaDataBase = new AgenciaDataBase(dataBaseAccess);
                agenciaDataBase.setBancod(bancod);
                agenciaDataBase.setAgecod(agecod);

                // We call the Persistence's exists method
                return agenciaDataBase.exists();
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        public Boolean isValidAgencia(Agencia agencia) {
            return agencia.IsValid();
        }

        /// <summary>
        /// Returns null when no row matches both Bancod and Agecod.
        /// </summary>
        public Agencia readAgencia(String bancod, String agecod) {
            AgenciaDataBase agenciaDataBase;
            Agencia agencia;

            try {
                // We build the corresponding Persistence object.
                agenciaDataBase = new AgenciaDataBase(dataBaseAccess);
                agenciaDataBase.setBancod(bancod);
                agenciaDataBase.setAgecod(agecod);

                // We call the read method.
                if (!agenciaDataBase.read()) {
                    return null;
                }

                //make db object an object of the new class
                agencia = objectDataBaseToObject(agenciaDataBase);

                return agencia;

            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates one agencia in its own transaction. Invalid objects are skipped without an
        /// exception, and PersistenceState becomes SAVED only after the commit.
        /// </summary>
        public void updateAgencia(Agencia agencia) {
            AgenciaDataBase agenciaDataBase;

            if (this.isValidAgencia(agencia)) {
                try {
                    // We start an Atomic transaction.
                    getInstance().beginTransaction();

                    // We build the corresponding Persistence object.
                    agenciaDataBase = objectToObjectDataBase(agencia);

                    // We call the Persistence update method.
                    agenciaDataBase.update();

                    // We "commit" the previously started transaction.
                    getInstance().commitTransaction();

                    // We set the PersistenceState to bo instance.
                    agencia.PersistenceState = PersistenceStateEnum.SAVED;
                } catch (PersistenceException pe) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                } catch (Exception e) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts an agencia. Invalid objects are skipped without an exception. Database errors
        /// flagged PropagateToUI are reported against Agecod, not Codigo.
        /// </summary>
        public void writeAgencia(Agencia agencia) {
            AgenciaDataBase agenciaDataBase;
            ActionOnCatch actionOnCatch;

            if (this.isValidAgencia(agencia)) {
                try {
                    // We start an Atomic transaction.
                    getInstance().beginTransaction();

                    // Agregar items a insertar en BBDD
                    agenciaDataBase = objectToObjectDataBase(agencia);

                    // We call the Persistence write method.
                    agenciaDataBase.write();

                    // We "commit" the previously started transaction.
                    getInstance().commitTransaction();

                    // We set the PersistenceState to the bo instance.
                    agencia.PersistenceState = PersistenceStateEnum.SAVED;
                } catch (PersistenceException pe) {
                    // If we are here, there has been an error in the database.
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();

                    // We look if the error must be captured in the UI or propagated.
                    actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETURN_TO_LOGIC;

                    // We set the external errors from the database in BO error container.
                    if (pe.PropagateToUI) {
                        agencia.AddExternalError("Agecod", pe.Message);
                    }

                    // We throw an OrathorException.
                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                } catch (Exception e) {
                    // We reject the previously started transaction.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes one agencia by its two-part key in its own transaction. The banco and its other
        /// agencias are left as they are.
        /// </summary>
        public void deleteAgencia(String bancod, String agecod) {
            AgenciaDataBase agenciaDataBase;
            ActionOnCatch actionOnCatch;

            try {
                // We start an Atomic transaction.
                getInstance().beginTransaction();

                // We build the corresponding objects.
                agenciaDataBase = new AgenciaDataBase(dataBaseAccess);

                agenciaDataBase.setBancod(bancod);
                agenciaDataBase.setAgecod(agecod);
                agenciaDataBase.delete();

                // We "commit" the previously started transaction.
                getInstance().commitTransaction();
            } catch (PersistenceException pe) {
                // If we are here, there has been an error in the database.
                // We reject the previously started transaction.
                getInstance().rollbackTransaction();

                // We look if the error must be captured in the UI or propagated.
                actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.RETURN_TO_LOGIC;
                throw new OrathorException(pe.Message, pe, actionOnCatch);
            } catch (Exception e) {
                // We reject the previously started transaction.
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// The object is marked deleted only after the commit. PROPAGATE errors are attached to the
        /// Agecod field before the exception is rethrown.
        /// </summary>
        public void deleteAgencia(Agencia agencia) {
            try {
                this.deleteAgencia(agencia.Bancod, agencia.Agecod);

                // We set the BO state, after committing and releasing the lock.
                agencia.setDeleted();
            } catch (OrathorException oe) {
                if (oe.Action == ActionOnCatch.PROPAGATE) {
                    agencia.AddExternalError("Agecod", oe.Message);
                }
                throw oe;
            }
        }

        /// <summary>
        /// Follows the same protocol as lockBanco, keyed by Bancod and Agecod. SUCCESSFUL leaves
        /// the transaction open for the caller, and every other outcome rolls it back first.
        /// </summary>
        public LockingResult lockAgencia(Agencia agencia, Boolean bUpdate) {
            AgenciaDataBase agenciaDataBase;
            LockingResult enmLockingResult = LockingResult.ERROR;

            try {
                //Going to lock, init transaction
                getInstance().beginTransaction();

                //Build corresponding AgenciaDataBase
                agenciaDataBase = objectToObjectDataBase(agencia);

                //try to lock
                if (!agenciaDataBase.Lock()) {
                    //We should always release the lock so that we dont block
                    //the other transactions
                    getInstance().rollbackTransaction();

                    // Checked after the rollback, so a missing agencia and one held elsewhere give
                    // different results.
                    if (!this.existsAgencia(agencia.Bancod, agencia.Agecod)) {
                        enmLockingResult = LockingResult.OBJECT_NO_LONGER_EXISTS;
                    } else {
                        enmLockingResult = LockingResult.OBJECT_MODIFIED_OUTSIDE;
                    }
                } else {
                    enmLockingResult = LockingResult.SUCCESSFUL;
                }

            } catch (PersistenceException pe) {
                //We should always release the lock so that we dont block
                //the other transactions
                getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
            } catch (OrathorException oe) {
                // As in lockBanco, an ORA-00054 message becomes OBJECT_MODIFIED_OUTSIDE, and any
                // other OrathorException is wrapped and rethrown after this rollback.
                getInstance().rollbackTransaction();

                //Check if the exception indicates table locking.
                if (oe.Message.Contains("ORA-00054")) {
                    //This means that the row is already locked. Therefore it cannot be locked.
                    enmLockingResult = LockingResult.OBJECT_MODIFIED_OUTSIDE;
                } else {
                    //the exception does not belong to locking mechanism
                    throw new OrathorException(oe.Message, oe);
                }
            } catch (Exception e) {
                //We should always release the lock so that we dont block
                //the other transactions
                getInstance().rollbackTransaction();

                throw new OrathorException(e.Message, e);
            }
            return enmLockingResult;
        }

        /// <summary>
        /// Same mapping as readAgencias by bank, but filtered through readByDesc with searchText
        /// and rows passed unchanged.
        /// </summary>
        public BusinessContainer<Agencia> readAgencias(String searchText, Int32 rows) {
            AgenciaDataBaseContainer agenciaDataBaseContainer;
            BusinessContainer<Agencia> agencias;

            try {
                // We build the corresponding AgenciaDataBaseContainer
                agenciaDataBaseContainer = new AgenciaDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                agenciaDataBaseContainer.readByDesc(searchText, rows);

                agencias = new BusinessContainer<Agencia>();

                // We iterate the AgenciaDataBaseContainer to build the corresponding AgenciaContainer.
                IEnumerator agenciasEnumeration = agenciaDataBaseContainer.GetEnumerator();
                while (agenciasEnumeration.MoveNext()) {
                    // Get the current AgenciaDataBase
                    AgenciaDataBase AgenciaDataBase = (AgenciaDataBase)agenciasEnumeration.Current;

                    //Agregamos un Agencia al AgenciaContainer
                    agencias.Add(objectDataBaseToObject(AgenciaDataBase));
                }

                return agencias;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns all agencias of one bank, each marked SAVED. readBanco uses this to fill
        /// Agencias. A bank without agencias gives an empty container.
        /// </summary>
        public BusinessContainer<Agencia> readAgenciasByBanco(String sBancod) {
            AgenciaDataBaseContainer agenciaDataBaseContainer;
            BusinessContainer<Agencia> agencias;

            try {
                // We build the corresponding AgenciaDataBaseContainer
                agenciaDataBaseContainer = new AgenciaDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                agenciaDataBaseContainer.readByBanco(sBancod);

                agencias = new BusinessContainer<Agencia>();

                // We iterate the AgenciaDataBaseContainer to build the corresponding AgenciaContainer.
                IEnumerator agenciasEnumeration = agenciaDataBaseContainer.GetEnumerator();
                while (agenciasEnumeration.MoveNext()) {
                    // Get the current AgenciaDataBase
                    AgenciaDataBase AgenciaDataBase = (AgenciaDataBase)agenciasEnumeration.Current;

                    //Agregamos un Agencia al AgenciaContainer
                    agencias.Add(objectDataBaseToObject(AgenciaDataBase));
                }

                return agencias;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lookup rows laid out as {bancod, agecod, denomination}, filtered by readBySearchForm.
        /// For example, three matches give a String[3][] whose rows each have length 3. No match
        /// gives a zero-length array.
        /// </summary>
        public String[][] getAgenciaBancoByDesc(String sBanco, String searchText, Int32 rows) {
            AgenciaDataBaseContainer agenciaDataBaseContainer;
            String[][] agencias;

            try {
                // We build the corresponding AgenciaDataBaseContainer
                agenciaDataBaseContainer = new AgenciaDataBaseContainer(dataBaseAccess);

                // We read the descripcion
                agenciaDataBaseContainer.readBySearchForm(sBanco, searchText, rows);

                // Inicializo las columnas de la matriz
                agencias = new String[agenciaDataBaseContainer.Count][];

                // We iterate the AgenciaDataBaseContainer to build the corresponding AgenciaContainer.
                Int32 contFila = 0;
                IEnumerator agenciasEnumeration = agenciaDataBaseContainer.GetEnumerator();
                while (agenciasEnumeration.MoveNext()) {
                    // Get the current AgenciaDataBase
                    AgenciaDataBase AgenciaDataBase = (AgenciaDataBase)agenciasEnumeration.Current;

                    //Inicializo las filas de la matriz
                    String[] agencia = new String[3];

                    agencia[0] = AgenciaDataBase.getBancod();
                    agencia[1] = AgenciaDataBase.getAgecod();
                    agencia[2] = AgenciaDataBase.getAgeden();

                    //Agregamos las filas
                    agencias[contFila] = agencia;
                    contFila++;
                }

                return agencias;
            } catch (PersistenceException pe) {
                throw new OrathorException(pe.Message, pe);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Converts AgenciaDataBase to Agencia.
        /// </summary>
        /// <param name="agenciaDataBase">the corresponding DB object</param>
        /// <returns>a Agencia</returns>
        private Agencia objectDataBaseToObject(AgenciaDataBase agenciaDataBase) {
            // Marked SAVED because the values come straight from a stored row. Both key parts are
            // copied so the object can be saved or deleted later.
            Agencia agencia = new Agencia();

            // Copy properties from Persistence object.
            agencia.Bancod = (String)agenciaDataBase.getBancod();
            agencia.Agecod = (String)agenciaDataBase.getAgecod();
            agencia.Denominacion = (String)agenciaDataBase.getAgeden();
            agencia.Direccion = (String)agenciaDataBase.getAgedir();
            agencia.CodPostal = agenciaDataBase.getAgepostalc();

            // Set the PersistenceState
            agencia.PersistenceState = PersistenceStateEnum.SAVED;

            //Return the new Agencia
            return agencia;
        }

        /// <summary>
        /// Converts Agencia to AgenciaDataBase.
        /// </summary>
        /// <param name="agencia">a Agencia</param>
        /// <returns>the corresponding DB object</returns>
        private AgenciaDataBase objectToObjectDataBase(Agencia agencia) {
            // Copies all five agencia fields, key included. Update, write and lock all start from
            // this object, so a new Agencia field must be copied here to be stored.
            AgenciaDataBase agenciaDataBase = new AgenciaDataBase(this.dataBaseAccess);

            // Copy properties from user interface to Persistence object.
            agenciaDataBase.setBancod(agencia.Bancod);
            agenciaDataBase.setAgecod(agencia.Agecod);
            agenciaDataBase.setAgeden(agencia.Denominacion);
            agenciaDataBase.setAgedir(agencia.Direccion);
            agenciaDataBase.setAgepostalc(agencia.CodPostal);

            //Return the new AgenciaDataBase
            return agenciaDataBase;
        }

        #endregion

        #endregion Private methods.
    }
}
