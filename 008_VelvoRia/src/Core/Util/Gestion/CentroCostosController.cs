/*
 * Maps a four-level cost-centre hierarchy between business objects (CentroCostos, CentroCostosN2,
 * CentroCostosN3, CentroCostosN4) and persistence records (Admon1DataBase to Admon4DataBase). For
 * each level it offers existence checks, reads by key or by parent, description searches returned
 * as string grids, and writes, updates and deletes. Each level holds the next one in a collection
 * property (CostosN2, CostosN3, CostosN4), and keyed reads of levels 1 to 3 fill that collection
 * from a read of the level below. Writes, updates and deletes run between beginTransaction and
 * commitTransaction on the object from getInstance(), and call rollbackTransaction on failure.
 * writeCentroCostos keeps a whole tree in one transaction by using the private Internal writers,
 * which open no transaction of their own. Exceptions leaving a try block are rethrown as
 * OrathorException with the original message and the original exception as inner exception.
 */
using MySql.Data.MySqlClient;
using VelvoRia.Core;
using VelvoRia.Core.Gestion;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Gestion;
using VelvoRia.Persistence.Seguridad;
using System;

namespace VelvoRia.Core.Util.Gestion
{
    /// <summary>
    /// Stateless apart from what BaseController holds: every persistence object and container below
    /// is built on the inherited dataBaseAccess, and transactions go through getInstance(), so all
    /// operations of one controller share the same connection and transaction handling.
    /// </summary>
    class CentroCostosController : BaseController
    {

        /// <summary>
        /// Passes both dependencies straight to BaseController; nothing else is initialised here,
        /// so the controller is usable as soon as it is constructed.
        /// </summary>
        public CentroCostosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess,commonAtributes)
        {

        }

        /// <summary>
        /// Returns a fresh, unsaved business object with no database access; callers fill it and
        /// then pass it to writeCentroCostos.
        /// </summary>
        public CentroCostos createCentroCostos()
        {
            return new CentroCostos();
        }

        /// <summary>
        /// Checks the level-1 key only; no row is loaded into a business object and no transaction
        /// is opened, because the check only reads.
        /// </summary>
        public Boolean existsCentroCostos(String codPrimerNivel)
        {

            try
            {
                // A new persistence object is made per call, so no key state carries over between
                // calls.
                Admon1DataBase admon1DataBase = new Admon1DataBase(dataBaseAccess);
                admon1DataBase.setADCOD1(codPrimerNivel);
                return admon1DataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // PersistenceException and any other exception are handled the same way, so
                // callers only ever see OrathorException from this method, with the original
                // failure kept as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Lee en base de datos el centro de costos pasado como parametro
        /// </summary>
        /// <param name="codPrimerNivel">codNivel1 del administrador</param>
        /// <returns>Administrador de un sólo nivel con la clave pasada o NULL no existe</returns>
        public CentroCostos readCentroCostos(String codPrimerNivel)
        {

            // A missing row gives null rather than an exception, so callers must check for null; a
            // row that exists comes back with its CostosN2 collection already filled.
            try
            {
                Admon1DataBase admon1DataBase = new Admon1DataBase(dataBaseAccess);
                admon1DataBase.setADCOD1(codPrimerNivel);
                // read() reports whether the key matched; on false nothing more is loaded.
                if (!admon1DataBase.read())
                    return null;

                // The header fields are copied first, so the child collection set below is
                // attached to an object whose key is already the one that was read.
                CentroCostos centroCostos = objectDataBaseToObject(admon1DataBase);

                BusinessContainer<CentroCostosN2> centroCostosN2List = new BusinessContainer<CentroCostosN2>();
                // Children are fetched by the same level-1 key through getInstance(), and replace
                // the collection on the object just built.
                centroCostosN2List = getInstance().readCentroCostosN2(codPrimerNivel);
                centroCostos.CostosN2 = centroCostosN2List;

                return centroCostos;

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
        /// Search overload: returns only header objects, and unlike the keyed read it does not fill
        /// CostosN2, so each result has whatever child collection the CentroCostos constructor
        /// gives it.
        /// </summary>
        public BusinessContainer<CentroCostos> readCentroCostos(String searchText, int rows)
        {
            try
            {
                Admon1DataBaseContainer admon1DataBaseContainer = new Admon1DataBaseContainer(dataBaseAccess);
                // searchText and rows are handed to readByDesc unchanged; how many rows come back
                // and how the text is matched are decided there.
                admon1DataBaseContainer.readByDesc(searchText,rows);

                BusinessContainer<CentroCostos> centroCostosList = new BusinessContainer<CentroCostos>();
                foreach (Admon1DataBase data in admon1DataBaseContainer)
                {
                    // Each persistence row is converted separately, so the result keeps the order
                    // in which the container enumerates its rows.
                    centroCostosList.Add(objectDataBaseToObject(data));
                }

                return centroCostosList;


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
        /// Returns the level-1 cost centres visible to a user, as header objects without their
        /// CostosN2 children.
        /// </summary>
        public BusinessContainer<CentroCostos> readCentroCostosByUser(String usuario)
        {
            try
            {
                // Si el usuario es el administrador le dejo pasar, usuario no se cambia
                UserSg3DataBaseContainer userSg3DataBaseContainer = new UserSg3DataBaseContainer(dataBaseAccess);
                // The lookup only serves to decide whether usuario is kept; the rows found are not
                // used further.
                userSg3DataBaseContainer.readByUsuario(usuario);
                // When the user has no rows in this container, the code treats it as the
                // administrator case and clears usuario, so readByUser receives an empty string;
                // with one or more rows the name passed in is kept.
                if (userSg3DataBaseContainer.Count==0) // si es administrador usuario debe estar vacio sino usuario queda en el valor pasado
                    usuario = String.Empty;

                // Si no es el administrador leo los centros de costos correspondientes al usuario
                Admon1DataBaseContainer admon1DataBaseContainer = new Admon1DataBaseContainer(dataBaseAccess);
                // The filter applied depends entirely on readByUser and on the value usuario ended
                // up with in the step above.
                admon1DataBaseContainer.readByUser(usuario);

                // As in the other list reads, conversion uses objectDataBaseToObject for level 1,
                // so PersistenceState is not set on these results.
                BusinessContainer<CentroCostos> centroCostosList = new BusinessContainer<CentroCostos>();
                foreach (Admon1DataBase data in admon1DataBaseContainer)
                {
                    centroCostosList.Add(objectDataBaseToObject(data));
                }

                return centroCostosList;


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
        /// Devuelve una matriz con los centros de costos que contienen en su desc el texto pasado, el número de filas admitidas también.
        /// </summary>
        /// <param name="searchText">Texto a buscar en la desc de los adminnistrador1 de centroCostos</param>
        /// <param name="rows">núnmero de registros a devolver</param>
        public String[][] getCentroCostosByDesc(String searchText, int rows)
        {
            try
            {
                Admon1DataBaseContainer admon1DataBaseContainer = new Admon1DataBaseContainer(dataBaseAccess);
                admon1DataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from Count before enumeration, and i advances once per
                // row, so the result has one inner array per row returned by readByDesc; an empty
                // search result gives a zero-length array, not null.
                String[][] resultSet = new String[admon1DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon1DataBase admon1DataBase in admon1DataBaseContainer)
                {
                    // Eleven columns per row in this fixed order: 0 code, 1 description, 2
                    // AD1ULTTXT as text, 3 ADNNIV as text, 4 ADEMP, 5 ADCCOD, 6 ADCDES, 7 ADSERIE,
                    // 8 ADDEN, 9 ADVCOD, 10 ADVDES. For example, two matching rows give
                    // resultSet[0] and resultSet[1], each a String[11]; callers read columns by
                    // these positions, so reordering them breaks every consumer.
                    String[] fila = new String[11];
                    fila[0] = admon1DataBase.getADCOD1();
                    fila[1] = admon1DataBase.getADDES1();
                    // The two non-string getters are turned to text with ToString, so their format
                    // follows the default string form of their types.
                    fila[2] = admon1DataBase.getAD1ULTTXT().ToString();
                    fila[3] = admon1DataBase.getADNNIV().ToString();
                    fila[4] = admon1DataBase.getADEMP();
                    fila[5] = admon1DataBase.getADCCOD();
                    fila[6] = admon1DataBase.getADCDES();
                    fila[7] = admon1DataBase.getADSERIE();
                    fila[8] = admon1DataBase.getADDEN();
                    fila[9] = admon1DataBase.getADVCOD();
                    fila[10] = admon1DataBase.getADVDES();
                    // Rows are stored in enumeration order; i is only used as the write position.
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Delegates entirely to the object's own IsValid; a null argument fails here with a
        /// NullReferenceException, which is not wrapped because this call sits outside any try
        /// block.
        /// </summary>
        public Boolean isValidCentroCostos(CentroCostos centroCostos)
        {
            return centroCostos.IsValid();
        }

 

        /// <summary>
        /// Update el centroCostos pasado como parametro en la base de datos
        /// </summary>
        /// <param name="centroCostos">centroCostos a actualizar</param>
        public void updateCentroCostos(CentroCostos centroCostos)
        {
            // Validation happens before the transaction, so an invalid object causes no database
            // work and ends in an OrathorException with no message or inner exception.
            if (isValidCentroCostos(centroCostos))
            {
                try
                {
                    // Begin, update and commit must stay in this order; if anything between them
                    // throws, the catch blocks roll back before rethrowing.
                    getInstance().beginTransaction();

                    // Only the header row is mapped and updated; the CostosN2 collection is not
                    // touched, so changed children need their own update calls or
                    // writeCentroCostos.
                    Admon1DataBase admon1DataBase = objectToObjectDataBase(centroCostos);
                    admon1DataBase.update();

                    getInstance().commitTransaction();


                    // The state is reset only after a successful commit, so after a failure the
                    // object keeps its previous PersistenceState.
                    centroCostos.PersistenceState = PersistenceStateEnum.Unchanged;

                }
                catch (PersistenceException ex)
                {
                    // Rollback runs before the rethrow, so the transaction is closed before the
                    // caller sees the OrathorException.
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
                throw new OrathorException();
        }

        /// <summary>
        /// Escribe en base de datos el centroCostos pasado como parametro
        /// </summary>
        /// <param name="centroCostos">Centrocostos a escribir</param>
        public void writeCentroCostos(CentroCostos centroCostos)
        {
            // Writes the header and every non-removed descendant in one transaction, so either the
            // whole tree is stored or, on failure, it is rolled back together.
            if (isValidCentroCostos(centroCostos))
            {
                try
                {
                    // A single transaction is opened here; the Internal writers called below do
                    // not open their own, which is what keeps all levels inside it.
                    getInstance().beginTransaction();

                    // la cabecera
                    Admon1DataBase admon1DataBase = objectToObjectDataBase(centroCostos);
                    // The header is written before its children, so the level-1 row is already
                    // stored when rows for levels 2 to 4 are written under its key.
                    admon1DataBase.write();

                    // si alguno de los centros de costo es nuevo o está updatead lo salvo               
                    foreach (CentroCostosN2 child in centroCostos.CostosN2)
                        if (child.PersistenceState != PersistenceStateEnum.Removed)
                            writeCentroCostosN2Internal(child);

                    // Commit happens only after every level has been written without throwing; any
                    // exception before this line goes to the rollback handlers.
                    getInstance().commitTransaction();

                    // After the commit, every child at levels 2, 3 and 4 is set to Unchanged,
                    // whatever its earlier state, including those skipped above; for example a
                    // tree with one N2, two N3 and three N4 objects gets six state changes here
                    // plus the header's.
                    foreach (CentroCostosN2 child in centroCostos.CostosN2)
                    {
                        child.PersistenceState = PersistenceStateEnum.Unchanged;
                        foreach (CentroCostosN3 child3 in child.CostosN3)
                        {
                            child3.PersistenceState = PersistenceStateEnum.Unchanged;
                            foreach (CentroCostosN4 child4 in child3.CostosN4)
                            {
                                child4.PersistenceState = PersistenceStateEnum.Unchanged;
                            }
                        }
                    }
                    // The header is marked last, once the whole tree has been marked.
                    centroCostos.PersistenceState = PersistenceStateEnum.Unchanged;

                }
                catch (PersistenceException ex)
                {
                    // On failure nothing below the commit runs, so no PersistenceState is changed
                    // and the caller can inspect or retry the same tree.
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
                throw new OrathorException();
        }

        /// <summary>
        /// Borra de base de datos el centroCostos
        /// </summary>
        /// <param name="codPrimerNivel">codigo 1 de administrador a borrar</param>
        public void deleteCentroCostos(String codPrimerNivel)
        {
            // Deletes one level-1 row by key inside its own transaction; only the Admon1 row is
            // addressed here, and any effect on rows of lower levels depends on the persistence
            // layer.
            try
            {
                getInstance().beginTransaction();

                Admon1DataBase admon1DataBase = new Admon1DataBase(dataBaseAccess);
                // Only the key is set; the other fields of the persistence object are left at
                // their defaults because delete needs just the key.
                admon1DataBase.setADCOD1(codPrimerNivel);
                admon1DataBase.delete();

                // The commit is reached only if delete did not throw; otherwise the catch blocks
                // roll back and wrap the error.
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
        /// Borra de base de datos el centroCostos
        /// </summary>
        /// <param name="centroCostos">centroCostos a borrar</param>
        public void deleteCentroCostos(CentroCostos centroCostos)
        {
            // Delegates to the key overload, which manages its own transaction, and then marks the
            // business object as deleted.
            try
            {
                deleteCentroCostos(centroCostos.CodPrimerNivel);
                // setDeleted runs only when the delete call returned normally, so an object whose
                // delete failed keeps its earlier state.
                centroCostos.setDeleted();

            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }


        /// <summary>
        /// Crea un objeto de la capa de negocio a partir de un objeto de la capa de persistencia
        /// </summary>
        /// <param name="admon1DataBase">objeto de la capa de persistencia</param>

        /// <returns>object del negocio</returns>
        private CentroCostos objectDataBaseToObject(Admon1DataBase admon1DataBase)
        {


            // Field-by-field copy from the level-1 record; unlike the lower levels, no
            // PersistenceState is assigned here, so the object keeps the state the CentroCostos
            // constructor gives it.
            CentroCostos centroCostos = new CentroCostos()
            {
                CodPrimerNivel = admon1DataBase.getADCOD1(),
                Ad1UltTxt = admon1DataBase.getAD1ULTTXT(),
                DescPrimerNivel = admon1DataBase.getADDES1(),
                NroNiveles = admon1DataBase.getADNNIV(),
                Empresa = admon1DataBase.getADEMP(),
                CodCtaComprasCCosto = admon1DataBase.getADCCOD(),
                DescCtaComprasCCosto = admon1DataBase.getADCDES(),
                Serie = admon1DataBase.getADSERIE(),
                DenEmpresa = admon1DataBase.getADDEN(),
                CodCtaVentasCCosto = admon1DataBase.getADVCOD(),
                DescCtaVentasCCosto = admon1DataBase.getADVDES()

            };


            return centroCostos;

        }

        /// <summary>
        /// Crea un objeto de la capa de persistencia a partir de un objeto de la capa de negocio 
        /// </summary>
        /// <param name="centroCostos">objeto de la capa de negocio</param>

        /// <returns>objeto de persistencia </returns>
        private Admon1DataBase objectToObjectDataBase(CentroCostos centroCostos)
        {


            // Builds a new persistence object on the shared dataBaseAccess and copies every header
            // field, key included, so write, update and delete all work from the business object's
            // current values; CostosN2 is not mapped.
            Admon1DataBase admon1DataBase = new Admon1DataBase(dataBaseAccess);
            admon1DataBase.setADCOD1(centroCostos.CodPrimerNivel);
            admon1DataBase.setAD1ULTTXT(centroCostos.Ad1UltTxt);
            admon1DataBase.setADDES1(centroCostos.DescPrimerNivel);
            admon1DataBase.setADNNIV(centroCostos.NroNiveles);
            admon1DataBase.setADEMP(centroCostos.Empresa);
            admon1DataBase.setADCCOD(centroCostos.CodCtaComprasCCosto);
            admon1DataBase.setADCDES(centroCostos.DescCtaComprasCCosto);
            admon1DataBase.setADSERIE(centroCostos.Serie);
            admon1DataBase.setADDEN(centroCostos.DenEmpresa);
            admon1DataBase.setADVCOD(centroCostos.CodCtaVentasCCosto);
            admon1DataBase.setADVDES(centroCostos.DescCtaVentasCCosto);

            return admon1DataBase;

        }

        /// <summary>
        /// Returns a new empty level-2 object with no database access.
        /// </summary>
        public CentroCostosN2 createCentroCostosN2()
        {
            return new CentroCostosN2();
        }

        /// <summary>
        /// The level-2 key is the pair of level-1 code and level-2 code; both must be set for the
        /// existence check to address a single row.
        /// </summary>
        public Boolean existsCentroCostosN2(String codPrimerNivel, String codNivel2)
        {

            try
            {
                Admon2DataBase admon2DataBase = new Admon2DataBase(dataBaseAccess);
                admon2DataBase.setADCOD1(codPrimerNivel);
                admon2DataBase.setADCOD2(codNivel2);
                return admon2DataBase.exists();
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
        /// Returns null when no row matches the pair of codes; otherwise the object comes back with
        /// its CostosN3 collection filled.
        /// </summary>
        public CentroCostosN2 readCentroCostosN2(String codPrimerNivel, String codNivel2)
        {

            try
            {
                Admon2DataBase admon2DataBase = new Admon2DataBase(dataBaseAccess);
                admon2DataBase.setADCOD1(codPrimerNivel);
                admon2DataBase.setADCOD2(codNivel2);

                // As in the level-1 read, a false result ends the method before any child lookup.
                if (!admon2DataBase.read())
                    return null;

                CentroCostosN2 centroCostosN2 = objectDataBaseToObject(admon2DataBase);
                BusinessContainer<CentroCostosN3> centroCostosN3List = new BusinessContainer<CentroCostosN3>();
                // Children come through getInstance() using the same two codes that were used for
                // the parent read, not values read back from the row.
                centroCostosN3List = getInstance().readCentroCostosN3(codPrimerNivel, codNivel2);
                centroCostosN2.CostosN3 = centroCostosN3List;

                return centroCostosN2;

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
        /// Updates only the level-2 row; the CostosN3 children are not written, and validation
        /// failure throws OrathorException before any transaction.
        /// </summary>
        public void updateCentroCostosN2(CentroCostosN2 centroCostosN2)
        {
            if (isValidCentroCostosN2(centroCostosN2))
            {
                try
                {
                    // Opens its own transaction, so this method must not be used inside
                    // writeCentroCostos, which relies on writeCentroCostosN2Internal instead.
                    getInstance().beginTransaction();

                    Admon2DataBase admon2DataBase = objectToObjectDataBase(centroCostosN2);
                    admon2DataBase.update();

                    getInstance().commitTransaction();


                    // Only this object's state is reset, and only after the commit succeeded.
                    centroCostosN2.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }

        /// <summary>
        /// Standalone write of one level-2 row in its own transaction; unlike the Internal variant
        /// it does not descend into CostosN3, so children need separate writes.
        /// </summary>
        public void writeCentroCostosN2(CentroCostosN2 centroCostosN2)
        {
            if (isValidCentroCostosN2(centroCostosN2))
            {
                try
                {
                    getInstance().beginTransaction();


                    // The mapping carries both key codes, so the row is written under the level-1
                    // code held by the object itself.
                    Admon2DataBase admon2DataBase = objectToObjectDataBase(centroCostosN2);
                    admon2DataBase.write();

                    getInstance().commitTransaction();

                    // Reached only after commit; on failure the object keeps its earlier
                    // PersistenceState.
                    centroCostosN2.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }


        /// <summary>
        /// Writes one level-2 row and its non-removed level-3 descendants with no transaction
        /// handling and no exception wrapping, so it must only be called while a transaction is
        /// open; errors pass up to the caller's rollback.
        /// </summary>
        private void writeCentroCostosN2Internal(CentroCostosN2 centroCostosN2)
        {


            // No validation is done here, unlike the public writer; only the level-1 object is
            // validated in writeCentroCostos before this recursion.
            Admon2DataBase admon2DataBase = objectToObjectDataBase(centroCostosN2);
            admon2DataBase.write();

            // si alguno de los centros de costo es nuevo o está updatead lo salvo               
            foreach (CentroCostosN3 child in centroCostosN2.CostosN3)
                if (child.PersistenceState != PersistenceStateEnum.Removed)
                    writeCentroCostosN3Internal(child);

        }

        /// <summary>
        /// Delegates to the object's own IsValid; a null argument throws NullReferenceException
        /// outside the try blocks of the callers.
        /// </summary>
        public Boolean isValidCentroCostosN2(CentroCostosN2 centroCostosN2)
        {
            return centroCostosN2.IsValid();
        }

        /// <summary>
        /// Deletes one level-2 row addressed by both codes in its own transaction, with rollback
        /// and wrapping on failure.
        /// </summary>
        public void deleteCentroCostosN2(String codPrimerNivel, String codNivel2)
        {
            try
            {
                getInstance().beginTransaction();

                Admon2DataBase admon2DataBase = new Admon2DataBase(dataBaseAccess);
                admon2DataBase.setADCOD1(codPrimerNivel);
                admon2DataBase.setADCOD2(codNivel2);
                admon2DataBase.delete();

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
        /// No try block here: the key overload already wraps failures in OrathorException, and when
        /// it throws, setDeleted is not reached.
        /// </summary>
        public void deleteCentroCostosN2(CentroCostosN2 centroCostosN2)
        {
            deleteCentroCostosN2(centroCostosN2.CodPrimerNivel, centroCostosN2.CodNivel2);
            centroCostosN2.setDeleted();
        }

        /// <summary>
        /// Loads every level-2 row under one level-1 code, and for each one loads its level-3
        /// children through this controller's readCentroCostosN3 list overload.
        /// </summary>
        public BusinessContainer<CentroCostosN2> readCentroCostosN2(String codPrimerNivel)
        {

            try
            {
                Admon2DataBaseContainer admon2DataBaseContainer = new Admon2DataBaseContainer(dataBaseAccess);
                // The container is filled by parent key; the order of the resulting list follows
                // its enumeration.
                admon2DataBaseContainer.readByCostoN1(codPrimerNivel);

                BusinessContainer<CentroCostosN2> centroCostosN2List = new BusinessContainer<CentroCostosN2>();
                foreach (Admon2DataBase data in admon2DataBaseContainer)
                {
                    // Conversion sets PersistenceState to Unchanged, so freshly read children
                    // count as unmodified.
                    CentroCostosN2 centroCostosN2 = objectDataBaseToObject(data);
                    // The level-1 code comes from the argument and the level-2 code from the
                    // converted row; for codes "A" and a row with level-2 code "B", the children
                    // are read with ("A", "B").
                    centroCostosN2.CostosN3 = readCentroCostosN3(codPrimerNivel, centroCostosN2.CodNivel2);
                    centroCostosN2List.Add(centroCostosN2);
                }

                return centroCostosN2List;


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
        /// Level-2 counterpart of getCentroCostosByDesc: one String[9] per row with columns 0
        /// level-1 code, 1 level-2 code, 2 AD2ULTTXT as text, 3 description, 4 ADCLI2 as text, 5
        /// AD2NOM, 6 AD2FPCOD, 7 AD2FPDES, 8 AD2ICOD.
        /// </summary>
        public String[][] getCentroCostosN2ByDesc(String searchText, int rows)
        {
            try
            {
                Admon2DataBaseContainer admon2DataBaseContainer = new Admon2DataBaseContainer(dataBaseAccess);
                admon2DataBaseContainer.readByDesc(searchText, rows);
                // Sized from Count before the loop, so a search with no matches returns an empty
                // array rather than null.
                String[][] resultSet = new String[admon2DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon2DataBase admon2DataBase in admon2DataBaseContainer)
                {
                    String[] fila = new String[9];
                    fila[0] = admon2DataBase.getADCOD1();
                    fila[1] = admon2DataBase.getADCOD2();
                    fila[2] = admon2DataBase.getAD2ULTTXT().ToString();
                    fila[3] = admon2DataBase.getADDES2();
                    // This field and AD2ULTTXT are not strings in the record, so they are turned
                    // to text with ToString.
                    fila[4] = admon2DataBase.getADCLI2().ToString();
                    fila[5] = admon2DataBase.getAD2NOM();
                    fila[6] = admon2DataBase.getAD2FPCOD();
                    fila[7] = admon2DataBase.getAD2FPDES();
                    fila[8] = admon2DataBase.getAD2ICOD();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Returns only the key pair of each level-2 row, as String[2] of level-1 code and level-2
        /// code.
        /// </summary>
        public String[][] getKeysCentroCostosN2()
        {


            try
            {
                Admon2DataBaseContainer admon2DataBaseContainer = new Admon2DataBaseContainer(dataBaseAccess);
                // The rows come from readByDesc with an empty search text and 0 as the row
                // argument; which rows these values select is decided by readByDesc.
                admon2DataBaseContainer.readByDesc(String.Empty,0);
                String[][] resultSet = new String[admon2DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon2DataBase admon2DataBase in admon2DataBaseContainer)
                {
                    // Only the two key columns are copied, so a caller needing descriptions must
                    // use getCentroCostosN2ByDesc or a keyed read.
                    String[] fila = new String[2];
                    fila[0] = admon2DataBase.getADCOD1();
                    fila[1] = admon2DataBase.getADCOD2();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Crea un objeto de la capa de negocio a partir de un objeto de la capa de persistencia
        /// </summary>
        /// <param name="admon2DataBase">objeto de la capa de persistencia</param>

        /// <returns>object del negocio</returns>
        private CentroCostosN2 objectDataBaseToObject(Admon2DataBase admon2DataBase)
        {


            // Copies both key codes and every data field of the level-2 record; CostosN3 is left
            // for the calling read to fill.
            CentroCostosN2 centroCostosN2 = new CentroCostosN2()

            {
                CodPrimerNivel = admon2DataBase.getADCOD1(),
                CodNivel2 = admon2DataBase.getADCOD2(),
                UltTxt = admon2DataBase.getAD2ULTTXT(),
                Descripcion = admon2DataBase.getADDES2(),
                CodCliente = admon2DataBase.getADCLI2(),
                NombreCliente = admon2DataBase.getAD2NOM(),
                CodFormaPago = admon2DataBase.getAD2FPCOD(),
                DescFormaPago = admon2DataBase.getAD2FPDES(),
                CodIva = admon2DataBase.getAD2ICOD(),
            };

            // The state is set after the initializer, so a freshly converted object is always
            // Unchanged even if the property setters in the initializer changed it.
            centroCostosN2.PersistenceState = PersistenceStateEnum.Unchanged;

            return centroCostosN2;

        }

        /// <summary>
        /// Crea un objeto de la capa de persistencia a partir de un objeto de la capa de negocio 
        /// </summary>
        /// <param name="centroCostosN2">objeto de la capa de negocio</param>

        /// <returns>objeto de persistencia </returns>
        private Admon2DataBase objectToObjectDataBase(CentroCostosN2 centroCostosN2)
        {


            // Builds a level-2 persistence object from the business fields, keys first, for write,
            // update and the Internal writer; CostosN3 is not mapped.
            Admon2DataBase admon2DataBase = new Admon2DataBase(dataBaseAccess);

            admon2DataBase.setADCOD1(centroCostosN2.CodPrimerNivel);
            admon2DataBase.setADCOD2(centroCostosN2.CodNivel2);
            admon2DataBase.setAD2ULTTXT(centroCostosN2.UltTxt);
            admon2DataBase.setADDES2(centroCostosN2.Descripcion);
            admon2DataBase.setADCLI2(centroCostosN2.CodCliente);
            admon2DataBase.setAD2NOM(centroCostosN2.NombreCliente);
            admon2DataBase.setAD2FPCOD(centroCostosN2.CodFormaPago);
            admon2DataBase.setAD2FPDES(centroCostosN2.DescFormaPago);
            admon2DataBase.setAD2ICOD(centroCostosN2.CodIva);

            return admon2DataBase;

        }



        /// <summary>
        /// Returns a new empty level-3 object with no database access.
        /// </summary>
        public CentroCostosN3 createCentroCostosN3()
        {
            return new CentroCostosN3();
        }

        /// <summary>
        /// A level-3 row is addressed by three codes, level-1, level-2 and level-3, all of which
        /// must be set before exists().
        /// </summary>
        public Boolean existsCentroCostosN3(String codPrimerNivel, String codNivel2,String codNivel3)
        {

            try
            {
                Admon3DataBase admon3DataBase = new Admon3DataBase(dataBaseAccess);
                admon3DataBase.setADCOD1(codPrimerNivel);
                admon3DataBase.setADCOD2(codNivel2);
                admon3DataBase.setADCOD3(codNivel3);
                return admon3DataBase.exists();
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
        /// Returns null when the three codes match no row; otherwise the object is returned with
        /// CostosN4 filled through getInstance().
        /// </summary>
        public CentroCostosN3 readCentroCostosN3(String codPrimerNivel, String codNivel2, String codNivel3)
        {

            try
            {
                Admon3DataBase admon3DataBase = new Admon3DataBase(dataBaseAccess);
                admon3DataBase.setADCOD1(codPrimerNivel);
                admon3DataBase.setADCOD2(codNivel2);
                admon3DataBase.setADCOD3(codNivel3);

                if (!admon3DataBase.read())
                    return null;

                CentroCostosN3 centroCostosN3 = objectDataBaseToObject(admon3DataBase);
                BusinessContainer<CentroCostosN4> centroCostosN4List = new BusinessContainer<CentroCostosN4>();
                // Children are read with the same three codes used for the parent lookup.
                centroCostosN4List = getInstance().readCentroCostosN4(codPrimerNivel, codNivel2, codNivel3);
                centroCostosN3.CostosN4 = centroCostosN4List;

                return centroCostosN3;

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
        /// Updates only the level-3 row in its own transaction; CostosN4 is not written, and an
        /// invalid object throws OrathorException before the transaction starts.
        /// </summary>
        public void updateCentroCostosN3(CentroCostosN3 centroCostosN3)
        {
            if (isValidCentroCostosN3(centroCostosN3))
            {
                try
                {
                    getInstance().beginTransaction();

                    Admon3DataBase admon3DataBase = objectToObjectDataBase(centroCostosN3);
                    admon3DataBase.update();

                    getInstance().commitTransaction();


                    // Reached only after a successful commit.
                    centroCostosN3.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }

        /// <summary>
        /// Standalone write of one level-3 row in its own transaction; it does not descend into
        /// CostosN4.
        /// </summary>
        public void writeCentroCostosN3(CentroCostosN3 centroCostosN3)
        {
            if (isValidCentroCostosN3(centroCostosN3))
            {
                try
                {
                    getInstance().beginTransaction();

                    Admon3DataBase admon3DataBase = objectToObjectDataBase(centroCostosN3);
                    admon3DataBase.write();

                    getInstance().commitTransaction();

                    // The object's state is reset only after the commit, so a rolled-back write
                    // leaves it unchanged.
                    centroCostosN3.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }


        /// <summary>
        /// Called only from writeCentroCostosN2Internal inside the transaction opened by
        /// writeCentroCostos; it opens no transaction and lets exceptions pass up for the caller to
        /// roll back.
        /// </summary>
        private void writeCentroCostosN3Internal(CentroCostosN3 centroCostosN3)
        {

            // No validation is done at this level inside the recursion.
            Admon3DataBase admon3DataBase = objectToObjectDataBase(centroCostosN3);
            admon3DataBase.write();

            // si alguno de los centros de costo es nuevo o está updatead lo salvo               
            foreach (CentroCostosN4 child in centroCostosN3.CostosN4)
                if (child.PersistenceState != PersistenceStateEnum.Removed)
                    writeCentroCostosN4Internal(child);

        }

        /// <summary>
        /// Delegates to the object's own IsValid.
        /// </summary>
        public Boolean isValidCentroCostosN3(CentroCostosN3 centroCostosN3)
        {
            return centroCostosN3.IsValid();
        }

        /// <summary>
        /// Deletes one level-3 row addressed by its three codes, in its own transaction with
        /// rollback on failure.
        /// </summary>
        public void deleteCentroCostosN3(String codPrimerNivel, String codNivel2, String codNivel3)
        {
            try
            {
                getInstance().beginTransaction();

                Admon3DataBase admon3DataBase = new Admon3DataBase(dataBaseAccess);
                admon3DataBase.setADCOD1(codPrimerNivel);
                admon3DataBase.setADCOD2(codNivel2);
                admon3DataBase.setADCOD3(codNivel3);
                admon3DataBase.delete();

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
        /// Wrapping comes from the key overload; setDeleted runs only if that call returned
        /// normally.
        /// </summary>
        public void deleteCentroCostosN3(CentroCostosN3 centroCostosN3)
        {
            deleteCentroCostosN3(centroCostosN3.CodPrimerNivel, centroCostosN3.CodNivel2,centroCostosN3.CodNivel3);
            centroCostosN3.setDeleted();
        }

       


        /// <summary>
        /// devuelve una lista de proveedores de centros de costos por su clave maestra
        /// </summary>
        /// <param name="codPrimerNivel">clave de centro de costo a buscar</param>
        /// <param name="codNivel2">clave de centro de costo a buscar</param>
        /// <returns>lista de centros de costos 3 localizados</returns>
        public BusinessContainer<CentroCostosN3> readCentroCostosN3(String codPrimerNivel, String codNivel2)
        {

            try
            {
                // Loads all level-3 rows under one level-2 parent, each with its level-4 children.
                Admon3DataBaseContainer admon3DataBaseContainer = new Admon3DataBaseContainer(dataBaseAccess);
                admon3DataBaseContainer.readByCostoN2(codPrimerNivel,codNivel2);

                BusinessContainer<CentroCostosN3> centroCostosN3List = new BusinessContainer<CentroCostosN3>();
                foreach (Admon3DataBase data in admon3DataBaseContainer)
                {
                    CentroCostosN3 centroCostosN3 = objectDataBaseToObject(data);
                    // The level-4 read uses the two parent codes from the arguments and the
                    // level-3 code of the converted row; for ("A", "B") and rows "X" and "Y", the
                    // reads are ("A", "B", "X") and ("A", "B", "Y").
                    centroCostosN3.CostosN4= getInstance().readCentroCostosN4(codPrimerNivel,codNivel2,centroCostosN3.CodNivel3);
                    centroCostosN3List.Add(centroCostosN3);
                }

                return centroCostosN3List;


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
        /// One String[10] per matching level-3 row: 0 to 2 the three codes, 3 AD3ULTTXT as text, 4
        /// description, 5 ADCLI3 as text, 6 AD3NOM, 7 AD3FPCOD, 8 AD3FPDES, 9 AD3ICOD.
        /// </summary>
        public String[][] getCentroCostosN3ByDesc(String searchText, int rows)
        {
            try
            {
                Admon3DataBaseContainer admon3DataBaseContainer = new Admon3DataBaseContainer(dataBaseAccess);
                admon3DataBaseContainer.readByDesc(searchText, rows);
                // Sized from Count first, so no matches give an empty array.
                String[][] resultSet = new String[admon3DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon3DataBase admon3DataBase in admon3DataBaseContainer)
                {
                    String[] fila = new String[10];
                    fila[0] = admon3DataBase.getADCOD1();
                    fila[1] = admon3DataBase.getADCOD2();
                    fila[2] = admon3DataBase.getADCOD3();
                    fila[3] = admon3DataBase.getAD3ULTTXT().ToString();
                    fila[4] = admon3DataBase.getADDES3();
                    fila[5] = admon3DataBase.getADCLI3().ToString();
                    fila[6] = admon3DataBase.getAD3NOM();
                    fila[7] = admon3DataBase.getAD3FPCOD();
                    fila[8] = admon3DataBase.getAD3FPDES();
                    fila[9] = admon3DataBase.getAD3ICOD();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Returns only the three key codes of each level-3 row, as String[3].
        /// </summary>
        public String[][] getKeysCentroCostosN3()
        {


            try
            {
                Admon3DataBaseContainer admon3DataBaseContainer = new Admon3DataBaseContainer(dataBaseAccess);
                // Same call as in getKeysCentroCostosN2: empty search text and 0 rows, leaving the
                // selection to readByDesc.
                admon3DataBaseContainer.readByDesc(String.Empty, 0);
                String[][] resultSet = new String[admon3DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon3DataBase admon3DataBase in admon3DataBaseContainer)
                {
                    String[] fila = new String[3];
                    fila[0] = admon3DataBase.getADCOD1();
                    fila[1] = admon3DataBase.getADCOD2();
                    fila[2] = admon3DataBase.getADCOD3();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Crea un objeto de la capa de negocio a partir de un objeto de la capa de persistencia
        /// </summary>
        /// <param name="admon3DataBase">objeto de la capa de persistencia</param>

        /// <returns>object del negocio</returns>
        private CentroCostosN3 objectDataBaseToObject(Admon3DataBase admon3DataBase)
        {


            // Copies all three key codes and every data field of the level-3 record; CostosN4 is
            // filled by the calling read.
            CentroCostosN3 centroCostosN3 = new CentroCostosN3()

            {
                CodPrimerNivel = admon3DataBase.getADCOD1(),
                CodNivel2 = admon3DataBase.getADCOD2(),
                CodNivel3 = admon3DataBase.getADCOD3(),
                UltTxt = admon3DataBase.getAD3ULTTXT(),
                Descripcion = admon3DataBase.getADDES3(),
                CodCliente = admon3DataBase.getADCLI3(),
                NombreCliente = admon3DataBase.getAD3NOM(),
                CodFormaPago = admon3DataBase.getAD3FPCOD(),
                DescFormaPago = admon3DataBase.getAD3FPDES(),
                CodIva = admon3DataBase.getAD3ICOD(),
            };

            // Marks the converted object Unchanged after the initializer has run.
            centroCostosN3.PersistenceState = PersistenceStateEnum.Unchanged;

            return centroCostosN3;

        }

        /// <summary>
        /// Crea un objeto de la capa de persistencia a partir de un objeto de la capa de negocio 
        /// </summary>
        /// <param name="centroCostosN3">objeto de la capa de negocio</param>

        /// <returns>objeto de persistencia </returns>
        private Admon3DataBase objectToObjectDataBase(CentroCostosN3 centroCostosN3)
        {


            // Builds a level-3 persistence object from the business fields, all three codes first;
            // CostosN4 is not mapped.
            Admon3DataBase admon3DataBase = new Admon3DataBase(dataBaseAccess);

            admon3DataBase.setADCOD1(centroCostosN3.CodPrimerNivel);
            admon3DataBase.setADCOD2(centroCostosN3.CodNivel2);
            admon3DataBase.setADCOD3(centroCostosN3.CodNivel3); 
            admon3DataBase.setAD3ULTTXT(centroCostosN3.UltTxt);
            admon3DataBase.setADDES3(centroCostosN3.Descripcion);
            admon3DataBase.setADCLI3(centroCostosN3.CodCliente);
            admon3DataBase.setAD3NOM(centroCostosN3.NombreCliente);
            admon3DataBase.setAD3FPCOD(centroCostosN3.CodFormaPago);
            admon3DataBase.setAD3FPDES(centroCostosN3.DescFormaPago);
            admon3DataBase.setAD3ICOD(centroCostosN3.CodIva);

            return admon3DataBase;

        }



        /// <summary>
        /// Returns a new empty level-4 object with no database access.
        /// </summary>
        public CentroCostosN4 createCentroCostosN4()
        {
            return new CentroCostosN4();
        }

        /// <summary>
        /// A level-4 row is addressed by four codes; all four are set before the existence check.
        /// </summary>
        public Boolean existsCentroCostosN4(String codPrimerNivel, String codNivel2, String codNivel3, String codNivel4)
        {

            try
            {
                Admon4DataBase admon4DataBase = new Admon4DataBase(dataBaseAccess);
                admon4DataBase.setADCOD1(codPrimerNivel);
                admon4DataBase.setADCOD2(codNivel2);
                admon4DataBase.setADCOD3(codNivel3);
                admon4DataBase.setADCOD4(codNivel4);
                return admon4DataBase.exists();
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
        /// The lowest level has no child collection, so a successful read only converts the row; a
        /// missing row gives null.
        /// </summary>
        public CentroCostosN4 readCentroCostosN4(String codPrimerNivel, String codNivel2, String codNivel3, String codNivel4)
        {

            try
            {
                Admon4DataBase admon4DataBase = new Admon4DataBase(dataBaseAccess);
                admon4DataBase.setADCOD1(codPrimerNivel);
                admon4DataBase.setADCOD2(codNivel2);
                admon4DataBase.setADCOD3(codNivel3);
                admon4DataBase.setADCOD4(codNivel4);
                if (!admon4DataBase.read())
                    return null;

                CentroCostosN4 centroCostosN4 = objectDataBaseToObject(admon4DataBase);
                return centroCostosN4;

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
        /// Updates one level-4 row in its own transaction; an invalid object throws
        /// OrathorException before any database work.
        /// </summary>
        public void updateCentroCostosN4(CentroCostosN4 centroCostosN4)
        {
            if (isValidCentroCostosN4(centroCostosN4))
            {
                try
                {
                    getInstance().beginTransaction();

                    Admon4DataBase admon4DataBase = objectToObjectDataBase(centroCostosN4);
                    admon4DataBase.update();

                    getInstance().commitTransaction();


                    // Reached only after a successful commit.
                    centroCostosN4.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }

        /// <summary>
        /// Standalone write of one level-4 row in its own transaction; level 4 has no children to
        /// descend into.
        /// </summary>
        public void writeCentroCostosN4(CentroCostosN4 centroCostosN4)
        {
            if (isValidCentroCostosN4(centroCostosN4))
            {
                try
                {
                    getInstance().beginTransaction();

                    Admon4DataBase admon4DataBase = objectToObjectDataBase(centroCostosN4);
                    admon4DataBase.write();

                    getInstance().commitTransaction();

                    // Reset after the commit only, so a failed write keeps the earlier state.
                    centroCostosN4.PersistenceState = PersistenceStateEnum.Unchanged;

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
                throw new OrathorException();
        }


        /// <summary>
        /// End of the recursive write: writes the single row with no transaction, validation or
        /// wrapping, relying on the transaction opened by writeCentroCostos.
        /// </summary>
        private void writeCentroCostosN4Internal(CentroCostosN4 centroCostosN4)
        {


            Admon4DataBase admon4DataBase = objectToObjectDataBase(centroCostosN4);
            admon4DataBase.write();

        }

        /// <summary>
        /// Delegates to the object's own IsValid.
        /// </summary>
        public Boolean isValidCentroCostosN4(CentroCostosN4 centroCostosN4)
        {
            return centroCostosN4.IsValid();
        }

        /// <summary>
        /// Deletes one level-4 row addressed by its four codes, in its own transaction with
        /// rollback on failure.
        /// </summary>
        public void deleteCentroCostosN4(String codPrimerNivel, String codNivel2,String codNivel3, String codNivel4)
        {
            try
            {
                getInstance().beginTransaction();

                Admon4DataBase admon4DataBase = new Admon4DataBase(dataBaseAccess);
                admon4DataBase.setADCOD1(codPrimerNivel);
                admon4DataBase.setADCOD2(codNivel2);
                admon4DataBase.setADCOD3(codNivel3);
                admon4DataBase.setADCOD4(codNivel4);
                admon4DataBase.delete();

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
        /// setDeleted runs only when the key overload returned normally; its failures are already
        /// OrathorException.
        /// </summary>
        public void deleteCentroCostosN4(CentroCostosN4 centroCostosN4)
        {
            deleteCentroCostosN4(centroCostosN4.CodPrimerNivel, centroCostosN4.CodNivel2,centroCostosN4.CodNivel3,centroCostosN4.CodNivel4);
            centroCostosN4.setDeleted();
        }

        /// <summary>
        /// Loads all level-4 rows under one level-3 parent; these are leaves, so no further reads
        /// follow.
        /// </summary>
        public BusinessContainer<CentroCostosN4> readCentroCostosN4(String codPrimerNivel, String codNivel2, String codNivel3)
        {

            try
            {
                Admon4DataBaseContainer admon4DataBaseContainer = new Admon4DataBaseContainer(dataBaseAccess);
                admon4DataBaseContainer.readByCostoN3(codPrimerNivel,codNivel2,codNivel3);

                BusinessContainer<CentroCostosN4> centroCostosN4List = new BusinessContainer<CentroCostosN4>();
                foreach (Admon4DataBase data in admon4DataBaseContainer)
                {
                    // Each converted row is Unchanged, set by objectDataBaseToObject.
                    centroCostosN4List.Add(objectDataBaseToObject(data));
                }

                return centroCostosN4List;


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
        /// One String[11] per matching level-4 row: 0 to 3 the four codes, 4 AD4ULTTXT as text, 5
        /// description, 6 ADCLI4 as text, 7 AD4NOM, 8 AD4FPCOD, 9 AD4FPDES, 10 AD4ICOD.
        /// </summary>
        public String[][] getCentroCostosN4ByDesc(String searchText, int rows)
        {
            try
            {
                Admon4DataBaseContainer admon4DataBaseContainer = new Admon4DataBaseContainer(dataBaseAccess);
                admon4DataBaseContainer.readByDesc(searchText, rows);
                // Sized from Count before enumeration, so no matches give a zero-length array.
                String[][] resultSet = new String[admon4DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon4DataBase admon4DataBase in admon4DataBaseContainer)
                {
                    String[] fila = new String[11];
                    fila[0] = admon4DataBase.getADCOD1();
                    fila[1] = admon4DataBase.getADCOD2();
                    fila[2] = admon4DataBase.getADCOD3();
                    fila[3] = admon4DataBase.getADCOD4();
                    fila[4] = admon4DataBase.getAD4ULTTXT().ToString();
                    fila[5] = admon4DataBase.getADDES4();
                    fila[6] = admon4DataBase.getADCLI4().ToString();
                    fila[7] = admon4DataBase.getAD4NOM();
                    fila[8] = admon4DataBase.getAD4FPCOD();
                    fila[9] = admon4DataBase.getAD4FPDES();
                    fila[10] = admon4DataBase.getAD4ICOD();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Returns only the four key codes of each level-4 row, as String[4].
        /// </summary>
        public String[][] getKeysCentroCostosN4()
        {


            try
            {
                Admon4DataBaseContainer admon4DataBaseContainer = new Admon4DataBaseContainer(dataBaseAccess);
                // Same empty text and 0-row call to readByDesc as at the other levels.
                admon4DataBaseContainer.readByDesc(String.Empty, 0);
                String[][] resultSet = new String[admon4DataBaseContainer.Count][];
                int i = 0;
                foreach (Admon4DataBase admon4DataBase in admon4DataBaseContainer)
                {
                    String[] fila = new String[4];
                    fila[0] = admon4DataBase.getADCOD1();
                    fila[1] = admon4DataBase.getADCOD2();
                    fila[2] = admon4DataBase.getADCOD3();
                    fila[3] = admon4DataBase.getADCOD4();
                    resultSet[i] = fila;
                    i++;
                }

                return resultSet;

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
        /// Crea un objeto de la capa de negocio a partir de un objeto de la capa de persistencia
        /// </summary>
        /// <param name="admon4DataBase">objeto de la capa de persistencia</param>

        /// <returns>object del negocio</returns>
        private CentroCostosN4 objectDataBaseToObject(Admon4DataBase admon4DataBase)
        {


            // Copies all four key codes and every data field of the level-4 record.
            CentroCostosN4 centroCostosN4 = new CentroCostosN4()

            {
                CodPrimerNivel = admon4DataBase.getADCOD1(),
                CodNivel2 = admon4DataBase.getADCOD2(),
                CodNivel3 = admon4DataBase.getADCOD3(),
                CodNivel4 = admon4DataBase.getADCOD4(),
                UltTxt = admon4DataBase.getAD4ULTTXT(),
                Descripcion = admon4DataBase.getADDES4(),
                CodCliente = admon4DataBase.getADCLI4(),
                NombreCliente = admon4DataBase.getAD4NOM(),
                CodFormaPago = admon4DataBase.getAD4FPCOD(),
                DescFormaPago = admon4DataBase.getAD4FPDES(),
                CodIva = admon4DataBase.getAD4ICOD(),
            };

            // Freshly read leaves are marked Unchanged after the initializer runs.
            centroCostosN4.PersistenceState = PersistenceStateEnum.Unchanged;

            return centroCostosN4;

        }

        /// <summary>
        /// Crea un objeto de la capa de persistencia a partir de un objeto de la capa de negocio 
        /// </summary>
        /// <param name="centroCostosN4">objeto de la capa de negocio</param>

        /// <returns>objeto de persistencia </returns>
        private Admon4DataBase objectToObjectDataBase(CentroCostosN4 centroCostosN4)
        {


            // Builds a level-4 persistence object from the business fields, four codes first, used
            // by the public write and update and by the Internal writer.
            Admon4DataBase admon4DataBase = new Admon4DataBase(dataBaseAccess);

            admon4DataBase.setADCOD1(centroCostosN4.CodPrimerNivel);
            admon4DataBase.setADCOD2(centroCostosN4.CodNivel2);
            admon4DataBase.setADCOD3(centroCostosN4.CodNivel3);
            admon4DataBase.setADCOD4(centroCostosN4.CodNivel4);
            admon4DataBase.setAD4ULTTXT(centroCostosN4.UltTxt);
            admon4DataBase.setADDES4(centroCostosN4.Descripcion);
            admon4DataBase.setADCLI4(centroCostosN4.CodCliente);
            admon4DataBase.setAD4NOM(centroCostosN4.NombreCliente);
            admon4DataBase.setAD4FPCOD(centroCostosN4.CodFormaPago);
            admon4DataBase.setAD4FPDES(centroCostosN4.DescFormaPago);
            admon4DataBase.setAD4ICOD(centroCostosN4.CodIva);

            return admon4DataBase;

        }

 }
}
